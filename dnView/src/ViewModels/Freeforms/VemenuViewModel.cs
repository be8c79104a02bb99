/*
 * A view model for editing the entries of a menu area chosen from a combo box, and for copying the
 * loaded entries into a new area. Init defines the lookup controls, the grid columns and the
 * editable fields. When the table has loaded, it fills the area list and hooks change events on
 * both the edit row and the lookup row. Changing the area reruns the lookup, and every command
 * goes through the FreeSelect backend. InitUserSettings recomputes which actions are allowed after
 * each load, save, cancel or area change.
 */
using fenvoBex.Interfaces;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Input;

namespace dnView.ViewModels.Freeforms
{
    public class VemenuViewModel : BaseFreeFormViewModel
    {

        public override void Init(object parameter)
        {
            // The same id also names the TableModel created below.
            Window.Id = "vemenu";
            Window.Title = dnI18n.Properties.Resources._twtvemenu;
            Window.TableAlignment = AlignmentCode.Vertical;

            CanDirectlyLookUp = true;

            // These lookup controls are fields of LookupRow: cb_menus holds the selected area
            // index, and tbKopieren holds the target name for a copy. The copy button passes
            // "#KOPIEREN#", which ButtonCommand_Execute dispatches on.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("cb_menus", ControlTypeCode.CmnCbo, dnI18n.Properties.Resources._tsg_1710, validate:1, initialOnLoad:1),
                new ControlModel("tbKopieren", caption: dnI18n.Properties.Resources._tcbkopierenin),
                new ControlModel("btnKopieren", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbcopy, buttonCommandParameter:"#KOPIEREN#"),
            };

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xSatzId"),
                    new TableColumnModel("xPad"),
                    new TableColumnModel("xPopup"),
                    new TableColumnModel("xText"),
                    new TableColumnModel("xKennz")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("xText", editable: true, fontBold: true),
                new ControlModel("xKennz", editable: false, userExecutable:false)
            };

            // MenueBereichInit runs before the handler on the lookup table is attached, so its
            // reset of cb_menus to 0 does not start a lookup. AcceptChanges then makes the current
            // lookup values the Original version, which Table_ColumnChanging compares against.
            AfterTableIsLoaded = () =>
            {
                MenueBereichInit();
                InitUserSettings();
                CurrentRow.Table.ColumnChanged += DataColumnChanged;
                LookupRow.Table.ColumnChanged += Table_ColumnChanging;
                LookupRow.AcceptChanges();
            };


            AfterDataColumnIsChanged = (e) =>
            {
                if (e.Column.ColumnName.ToLower() == "xtext")
                {
                }
            };
        }

        protected override void KeyCommand_Execute(object parameter)
        {
            KeyGesture key = parameter as KeyGesture;

            if (key != null)
            {
                switch (key.Key)
                {
                    case Key.LeftCtrl:
                        break;
                    case Key.RightCtrl:
                        break;
                    case Key.LeftShift:
                        break;
                    case Key.RightShift:
                        break;
                    case Key.LeftAlt:
                        break;
                    case Key.RightAlt:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the copy key is handled here. Any other string, and any parameter that is not a
        /// string, goes to the base implementation.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            string key = parameter as string;

            if (key != null)
            {
                switch (key)
                {
                    case "#KOPIEREN#":
                        KopierenIn_Click();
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

        /// <summary>
        /// The copy runs in two steps. A "K" call to fSpeichern with the target name returns true
        /// when that entry already exists, and that aborts the copy. After the user confirms, the
        /// whole table is saved with the target name stored in the "bereich" extended property. A
        /// successful save reloads the area list.
        /// </summary>
        private void KopierenIn_Click()
        {
            string KopierenZu = LookupRow.Field<string>("tbKopieren");
            if (string.IsNullOrWhiteSpace(KopierenZu))
            {
                // The caption comes from the "tbKopieren" lookup control, so the message names the
                // field that must be filled.
                var control = LookupControls.First(c => c.Name == "tbKopieren");
                Dialog.Message = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " \r\n " + control.Caption;
                return;
            }

            var retFree = FreeSelect.fSpeichern("K", new[] { KopierenZu });

            if (retFree)
            {
                Dialog.Message = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden;
                return;
            }

            Dialog.Question = dnI18n.Properties.Resources._t0008_daten_speichern;
            // The answer is read from DialogResult right after the question is set.
            if (DialogResult == true)
            {
                // The extended property carries the target area to the table-level save. It is
                // overwritten if a previous copy already set it.
                if (!Table.DataView.Table.ExtendedProperties.Contains("bereich"))
                {
                    Table.DataView.Table.ExtendedProperties.Add("bereich", KopierenZu);
                }
                else
                {
                    Table.DataView.Table.ExtendedProperties["bereich"] = KopierenZu;
                }
                retFree = FreeSelect.fSpeichern("", Table.DataView.Table);
            }
            if (!retFree)
            {
                LogException(retFree);
            }
            else
            {
                MenueBereichInit();
            }
        }

        /// <summary>
        /// The area list comes from FreeSelect through its IListValueInit view. The list values go
        /// to the combo box converter, and then the selection is set to index 0. When a lookup
        /// handler is attached, setting index 0 starts a new lookup unless the Original value is
        /// already 0.
        /// </summary>
        private void MenueBereichInit()
        {
            var mListInit = ListvalueInitializer.GetList("");
            if (mListInit.elOk)
            {
                var mList = mListInit.fGetList();
                GetControl("cb_menus", inLookUp: true).ValueConverter = new ListZeroIndexConverter("")
                {
                    ListValues = mList.ToArray(),

                };
                LookupRow.SetField("cb_menus", 0);
            }
            else
            {
                LogException(mListInit.fErrToRetBool());
            }
        }

        protected override void SaveCommand_Execute(object parameter)
        {
            if (EingabeGueltig())
            {
                // The backend receives the values as strings in a fixed order: the selected area
                // index, the type, link, caption, inactive flag and sort from the edited row, and
                // finally the record id of the grid row.
                var retFree = FreeSelect.fSpeichern("U", new[]{
                    LookupRow.Field<Int32>("cb_menus").ToString(),
                    CurrentRow.Field<string>("mtxart"),
                    CurrentRow.Field<string>("mtxlink"),
                    CurrentRow.Field<string>("mtxcaption"),
                    CurrentRow.Field<byte>("mtxnoaktiv").ToString(),
                    CurrentRow.Field<Int32>("mtxsort").ToString(),
                    SelectedRowView.Row.Field<Int32>("xSatzId").ToString(),
                });
                if (retFree)
                {
                    // The edited values reach the grid row only after the backend accepted them,
                    // because CurrentRow is a detached copy made in EditMode.
                    SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
                    Table.IsFocused = true;
                }
                if (!retFree)
                {
                    LogException(retFree);
                }
                InitUserSettings();
            }
        }

        private bool EingabeGueltig()
        {
            return false;
        }

        protected override void EditCommand_Execute(object parameter) => EditMode();

        /// <summary>
        /// The current row is imported into an empty clone of the grid table. Edits then change
        /// only the copy, and AcceptChanges makes the copy start as Unchanged. The change handler
        /// is attached only when a callback exists, because DataColumnChanged calls it without a
        /// null check.
        /// </summary>
        private void EditMode()
        {
            base.EditCommand_Execute(null);
            if (CurrentRow != null)
            {
                var tab = Table.DataView.Table.Clone();
                tab.ImportRow(CurrentRow);

                CurrentRow = tab.Rows[0];
                CurrentRow.AcceptChanges();

                if (AfterDataColumnIsChanged != null)
                {
                    tab.ColumnChanged += DataColumnChanged;
                }
            }

            IsFirstControlFocused = true;
        }

        protected override void DeleteCommand_Execute(object parameter)
        {
            if (SelectedRowView != null && Table.DataView != null)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;
                if (DialogResult == true)
                {
                    // The row is deleted locally only when the backend reports elOk. AcceptChanges
                    // then commits the table so that no change is left pending.
                    var retFree = FreeSelect.fDelete("", new[]{
                        SelectedRowView.Row.Field<Int32>("xSatzId").ToString()
                    });
                    if (retFree.elOk)
                    {
                        Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
                        Table.DataView.Table.AcceptChanges();
                    }
                    else
                    {
                        LogException(retFree);
                    }
                }
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            if (User.CanSave)
            {
                // A row that is not Unchanged has been edited. It is replaced by the selected grid
                // row, which drops the edits made to the detached copy.
                if (CurrentRow?.RowState.Equals(DataRowState.Unchanged) == false)
                {
                    CurrentRow = _selectedRowView?.Row;
                }
                InitUserSettings();
            }
            else
            {
                base.CancelCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Setting a field raises this event even when the value does not change, so the new value
        /// is compared with the Original version. For example, if Original is 2, choosing 2 again
        /// does nothing, while choosing 3 runs the lookup and then accepts 3 as the new Original.
        /// </summary>
        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.ToLower() == "cb_menus")
            {
                if (LookupRow.Field<Int32>(e.Column.ColumnName) != LookupRow.Field<Int32>(e.Column.ColumnName, DataRowVersion.Original))
                {
                    LookupCommand_Execute(null);
                    InitUserSettings();
                    LookupRow.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Add, delete and edit need both a selected area above 0 and at least one loaded row.
        /// Copy, print, filter and export need only rows. For example, with cb_menus 0 and 5 rows,
        /// editing is off but export is on.
        /// </summary>
        private void InitUserSettings()
        {
            var hasRows = Table.DataView != null && Table.DataView.Table.Rows.Count > 0;
            var BereichAvail = LookupRow.Field<Int32>("cb_menus") > 0;

            User.IsAllowedToAdd = BereichAvail && hasRows;
            User.IsAllowedToDelete = BereichAvail && hasRows;
            User.IsAllowedToEdit = BereichAvail && hasRows;

            User.IsAllowedToLookup = false;

            User.CanLookup = true;
            User.CanEdit = true;
            User.CanNew = true;
            User.CanDelete = true;
            User.CanSelect = false;
            User.CanConfirm = false;
            User.CanCopy = hasRows;
            User.CanDrucken = hasRows;
            User.CanFilter = hasRows;
            User.CanExport = hasRows;
        }

        public Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
        /// <summary>
        /// Fires for every column change on the detached edit table and on the row hooked after
        /// loading. It throws if no callback is set.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        /// <summary>
        /// Cast: FreeSelect to IListValueInit
        /// </summary>
        private IListValueInit<string> ListvalueInitializer { get => (IListValueInit<string>)(object)FreeSelect; }
    }
}
