/*
 * Edits a translation table with one German column plus one column per language read from the
 * database, and tracks in a state column whether each row is new or edited. Init builds the
 * columns by calling AddRestColumns, which also creates the FreeSelect instance used for saving,
 * deleting and reloading, so it must run first. New and copied rows are marked insert,
 * ColumnChanged marks edited rows update, and SaveCommand_Execute writes the whole table and then
 * reloads it. DeleteCommand_Execute calls the database only for rows not marked insert.
 * ConfirmCommand_Execute offers to save when any row carries a state.
 */
using pelveRel;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{

    /// <summary>
    /// <para>ViewModel für die View "Übersetzung Tabulatortexte"</para>
    /// <para>Mit dieser View können die Bezeichnerwerte für den Sprachschlüsseln in der Datenbasis erfasst werden.</para>
    /// </summary>
    public sealed class WbuchViewModel : BaseFreeFormViewModel
    {
        #region public methods

        /// <summary>
        /// Initialisiert die View
        /// </summary>
        /// <param name="parameter">Für diese View nicht genutzt</param>
        public override void Init(object parameter)
        {
            Window.Id = "wbuch";
            Window.Title = Resources._twtwbuch;
            Table = new TableModel(Window.Id);
            Table.Columns = new List<TableColumnModel>() {
                       new TableColumnModel("wbdeutsch","",ControlTypeCode.Textbox,HorizontalAlignment.Stretch, canFilter: true, canSort: true)
            };
            // AddRestColumns appends each language column to this list as well, so the filter
            // covers wbdeutsch and every language column.
            Table.FilterValueList = new List<string>() { "wbdeutsch" };
            AddRestColumns();
            AfterTableIsLoaded = () =>
            {
                IsDialog = true;
                InitUserMode();
                // The handler is attached to the loaded table; SaveCommand_Execute attaches it
                // again after it replaces the DataView.
                Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
            };
        }
        #endregion
        #region Handling private

        private void AddRestColumns()
        {
            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create("wbuch");
            // Each returned row yields one column: kospid 2 with kospbez "English " gives a column
            // named wbsprache2 captioned "English".
            var ret = FreeSelect.fSelect("ExtraktColumns");

            if (ret.elOk && ret.fGetDataTable() != null)
            {
                string colName, caption;
                foreach (DataRow row in ret.fGetDataTable().AsEnumerable())
                {
                    colName = string.Format("wbsprache{0}", row.Field<int>("kospid"));
                    caption = row.Field<string>("kospbez").Trim();
                    Table.Columns.Add(new TableColumnModel(colName, caption, ControlTypeCode.Textbox, HorizontalAlignment.Stretch, canFilter: true, canSort: true));
                    Table.FilterValueList.Add(colName);
                }
            }
            else
            {
                // On failure the message is shown and logged and IsSilent is set; the table then
                // keeps only the wbdeutsch column.
                DialogService.Show(WindowService.CurrentActivatedWindow, ret.ecMessage, DialogTypeCode.OkOnly, Window.Id);
                Logger<BaseFreeFormViewModel>.Error(ret.eExeption);
                IsSilent = true;
            }
        }

        protected override void NewCommand_Execute(object parameter)
        {
            DataRow row;
            row = Table.DataView.Table.NewRow();
            // The state is set before the row is added; marking it insert means Delete removes it
            // only locally and UpdatePossible never marks it update.
            row.SetField("state", "insert");
            Table.DataView.Table.Rows.Add(row);
            OnPropertyChanged("DataView");
            InitUserMode();
        }

        protected override void SaveCommand_Execute(object parameter)
        {
            if (Table.DataView != null && Table.DataView.Count > 0)
            {

                if (Table.DataView != null && Table.DataView.Count > 0)
                {
                    // All rows of the underlying table go to fSpeichern in one call.
                    var ret = FreeSelect.fSpeichern("", Table.DataView.Table);

                    if (!ret)
                    {
                        DialogService.Show(WindowService.CurrentActivatedWindow, ret.ecMessage, DialogTypeCode.OkOnly, Window.Id);
                        Logger<BaseFreeFormViewModel>.Error(ret.eExeption);
                        IsSilent = true;
                    }
                    else
                    {
                        //neu holen
                        var ret2 = FreeSelect.fSelect("");
                        if (ret2.elOk)
                        {
                            // The reloaded view holds a new table, so the ColumnChanged handler is
                            // attached again; without it, later edits would not be marked update.
                            Table.DataView = ret2.fGetDefaultView();
                            Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
                        }
                        else
                        {
                            LogException(ret2.fErrToRetBool());
                        }
                    }
                }
            }
        }

        protected override void DeleteCommand_Execute(object parameter)
        {
            if (Table.DataView != null && SelectedRowView != null)
            {
                var ret = new DDretBool(true);
                // A row still marked insert has never been saved, so ret stays true and the row is
                // only removed from the table.
                if (SelectedRowView.Row.Field<string>("state") != "insert")
                {
                    ret = FreeSelect.fDelete("", SelectedRowView.Row);
                }

                if (!ret)
                {
                    DialogService.Show(WindowService.CurrentActivatedWindow, ret.ecMessage, DialogTypeCode.OkOnly, Window.Id);
                    Logger<BaseFreeFormViewModel>.Error(ret.eExeption);
                    IsSilent = true;
                }
                else
                {
                    Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
                    // AcceptChanges also commits pending edits of other rows, which makes their
                    // current values the original ones.
                    Table.DataView.Table.AcceptChanges();
                    OnPropertyChanged("DataView");
                    InitUserMode();
                }
            }
        }

        protected override void ConfirmCommand_Execute(object parameter)
        {
            // The save prompt appears only when some row has a non-blank state, i.e. was inserted,
            // copied or edited; CanSave is cleared and the base confirm runs in either case.
            if (Table.DataView != null && Table.DataView.Count > 0 && Table.DataView.Table.AsEnumerable().Any(x => !string.IsNullOrWhiteSpace(x.Field<string>("state"))))
            {
                var isOk = DialogService.Show(null, Resources._t0006_aenderungen_durchfuehren, DialogTypeCode.OkCancel, Window.Title);
                if (isOk == true)
                {
                    SaveCommand_Execute(null);
                }
            }
            User.CanSave = false;
            base.ConfirmCommand_Execute(parameter);
        }

        sealed protected override void CopyCommand_Execute(object parameter)
        {
            if (SelectedRowView != null)
            {
                // The selected row is imported into a copy of the table so it can be changed
                // without touching the original. The new row is taken as the last row of the
                // copy.
                DataTable dataTable = Table.DataView.Table.Copy();
                dataTable.ImportRow(SelectedRowView.Row);
                DataRow row = dataTable.Rows[dataTable.Rows.Count - 1];
                row.SetField("state", "insert");
                // The copy's xsatzid is reset to 0 and the copy is marked insert, like a row from
                // NewCommand_Execute.
                row.SetField("xsatzid", 0);
                // Adding the ItemArray creates a fresh row in the original table from the copy's
                // values.
                Table.DataView.Table.Rows.Add(row.ItemArray);
            }
            InitUserMode();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Only columns shown in the grid count; state is not one of them, and UpdatePossible
        /// rejects rows already marked update, so setting state here triggers no further marking.
        /// </summary>
        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            //Sobald Column im Columsnliste und übargbene Column in der Liste vorhanden ist, setzen SetField auf State auf "Update" nur wenn nicht "Insert " ist und wert vorher ungleich wert nachher ist
            if (UpdatePossible(e.Row, e.Column.ColumnName) && Table.Columns.AsEnumerable().Any(x => x.Name == e.Column.ColumnName))
            {
                // The state is set on the row whose column changed, which is the row the grid is
                // currently editing.
                e.Row.SetField("state", "update");
            }
        }

        private bool UpdatePossible(DataRow row, string colname)
        {
            // The && chain stops at the state checks for update and insert rows, so the
            // Original-version lookup, which an added row lacks, is reached only for other rows.
            bool ret = Table.DataView.Count > 0 && row.Field<string>("state") != "update" && row.Field<string>("state") != "insert" && !(row[colname] == row[colname, DataRowVersion.Original]);
            return ret;
        }

        private void InitUserMode()
        {
            // Delete and save are offered only while the view has rows; adding, copying and
            // printing stay available, and editing is allowed but CanEdit is off.
            bool count1 = Table.DataView != null && Table.DataView.Count > 0;
            User.IsAllowedToAdd = true;
            User.CanNew = true;
            User.IsAllowedToDelete = true;
            User.CanDelete = count1;
            User.IsAllowedToEdit = true;
            User.CanEdit = false;
            User.CanSave = count1;
            User.CanCopy = true;
            User.CanDrucken = true;
        }
        #endregion
    }
}
