/*
 * Edits menu entries that are grouped into areas, with the area picked by index in the lookup
 * combobox "cb_menus". Init builds the lookup panel, grid columns, edit controls and a footer link
 * button. Once the table loads, the area list is filled, permissions are set, and a ColumnChanged
 * handler reloads entries whenever the chosen area changes. Save, delete, area copy and area
 * delete call FreeSelect with a mode letter and refresh the list or permissions on success. New
 * and edit work on a row in a cloned table, so the grid row is untouched until save copies the
 * values back.
 */
using pelveRel;
using fenvoBex.Interfaces;
using zaldeTra.Services;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
    public class VekontmenuViewModel : BaseFreeFormViewModel
    {

        /// <summary>
        /// Set true by NewCommand_Execute and false by EditMode; SaveCommand_Execute reads it to
        /// choose between the "N" and "U" save calls.
        /// </summary>
        private bool IsNew { get; set; }
        /// <summary>
        /// Optional callback; when set before new or edit, DataColumnChanged forwards every
        /// ColumnChanged event of the cloned editing table to it.
        /// </summary>
        public Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        public override void Init(object parameter)
        {
            Window.Id = "vekontmenu";
            Window.Title = dnI18n.Properties.Resources._twtvekontmenu;
            Window.TableAlignment = AlignmentCode.VerticalTop;
            this.CanDirectlyLookUp = true;

            LookupControls = new List<ControlModel>
            {
                new ControlModel("panel", ControlTypeCode.Panel,
                    controls: new List<ControlModel>
                    {
                        new ControlModel("cb_menus", ControlTypeCode.CmnCbo, dnI18n.Properties.Resources._tsg_1710),
                        new ControlModel("tbKopieren", ControlTypeCode.TextboxSimple,dnI18n.Properties.Resources._tcbkopierenin),
                        new ControlModel("btnKopieren", ControlTypeCode.Button,dnI18n.Properties.Resources._tpbcopy, commandParameter:"#KOPIEREN#"),
                        new ControlModel("btnLoeschen", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbloesch,commandParameter:"#KLOESCHEN#")
                    }
                )
            };

            Table = new TableModel(Window.Id, string.Empty)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("mtxart"),
                    new TableColumnModel("mtxcaption"),
                    new TableColumnModel("mtxlink"),
                    new TableColumnModel("mtxsort"),
                    new TableColumnModel("mtxnoaktiv")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("PanelArt", ControlTypeCode.Panel, controls: new List<ControlModel>
                {
                    new ControlModel("mtxart", ControlTypeCode.Combobox, valueConverter: new ListStringToStringComboboxConverter("_vekontmenuArt"), columnOutputEasyEdit:"KD"),
                    new ControlModel("mtxnoaktiv", ControlTypeCode.Checkbox )
                }),
                new ControlModel("mtxcaption"),
                new ControlModel("mtxlink", isEnabled: true, isIsEnabledUpdateable:true),
                new ControlModel("mtxsort", ControlTypeCode.Range)
            };

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnLink" , ControlTypeCode.Button, dnI18n.Properties.Resources._tsg_2888, commandParameter: "#LINK#"),
            };

            // Order matters: MenueBereichInit sets cb_menus to 0 before the handler is attached,
            // so that first assignment does not trigger a reload. AcceptChanges then makes 0 the
            // Original value that Table_ColumnChanging compares against.
            AfterTableIsLoaded = () =>
            {
                MenueBereichInit();
                InitUserSettings();
                LookupRow.Table.ColumnChanged += Table_ColumnChanging;
                LookupRow.AcceptChanges();
            };
        }

        /// <summary>
        /// Fires for every column of the lookup row's table, so it filters on the name
        /// case-insensitively. It reloads only when the current value differs from the Original
        /// version. AcceptChanges then makes the new index the baseline: a change from 0 to 2
        /// reloads, but setting 2 again does nothing.
        /// </summary>
        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.ToLower() == "cb_menus" && LookupRow.Field<int>(e.Column.ColumnName) != LookupRow.Field<int>(e.Column.ColumnName, System.Data.DataRowVersion.Original))
            {
                LookupCommand_Execute(null);
                InitUserSettings();
                LookupRow.AcceptChanges();
            }
        }

        private void MenueBereichInit()
        {
            // The link button stays disabled while no rows are loaded or the view is null.
            Window.FooterControls.Single(x => x.Name == "btnLink").IsDisabled = Table.DataView == null || Table.DataView.Count == 0;

            // ListvalueInitializer casts FreeSelect; the returned strings become the combobox
            // entries of the areas.
            DDretList<string> ret = ListvalueInitializer.GetList(string.Empty);
            if (ret.elOk)
            {
                List<string> list = ret.fGetList();
                // cb_menus stores an int index into this list. Resetting it to 0 makes
                // InitUserSettings treat no area as chosen, since it tests for an index above 0.
                GetControl("cb_menus","panel",true).ValueConverter = new ListZeroIndexConverter(string.Empty) { ListValues = list.ToArray() };
                LookupRow.SetField<int>("cb_menus", 0);
            }
            else
            {
                // On failure the existing converter and the current cb_menus value are left as
                // they are.
                LogException(ret.fErrToRetBool());
            }
        }

        /// <summary>
        /// Parameters not listed here fall through to the base handler.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {

            switch (parameter as string)
            {
                case "#KOPIEREN#":
                    KopierenIn_Click();
                    break;
                case "#LINK#":
                    Link_Click();
                    break;
                case "#KLOESCHEN#":
                    KopieLoeschen_Click();
                    break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }

        protected override void SaveCommand_Execute(object parameter)
        {
            DDretBool ret;
            if (IsNew)
            {
                // The mtxnoaktiv checkbox is read as a byte and mtxsort as an int; every value is
                // passed to fSpeichern as a string.
                ret = FreeSelect.fSpeichern("N", LookupRow.Field<int>("cb_menus").ToString(), CurrentRow.Field<string>("mtxart"), CurrentRow.Field<string>("mtxlink"), CurrentRow.Field<string>("mtxcaption"), CurrentRow.Field<byte>("mtxnoaktiv").ToString(), CurrentRow.Field<int>("mtxsort").ToString());

                if ((bool)ret)
                {
                    LookupCommand_Execute(null);
                    // After the reload, ecZusatzText is parsed as the new record id. For example,
                    // "42" selects the row whose xsatzid is 42; non-numeric text keeps whatever
                    // selection the reload produced.
                    if (Table.DataView != null && Table.DataView.Count > 0 && int.TryParse(ret.ecZusatzText, out int id))
                    {
                        // SingleOrDefault throws if two rows share the same id.
                        DataRow findRow = Table.DataView.Table.AsEnumerable().SingleOrDefault(x => x.Field<int>("xsatzid") == id);
                        if (findRow != null)
                        {
                            SelectedRowView = Table.DataView[Table.DataView.Table.Rows.IndexOf(findRow)];
                        }
                    }
                }
            }
            else
            {
                ret = FreeSelect.fSpeichern("U", LookupRow.Field<int>("cb_menus").ToString(), CurrentRow.Field<string>("mtxart"), CurrentRow.Field<string>("mtxlink"), CurrentRow.Field<string>("mtxcaption"), CurrentRow.Field<byte>("mtxnoaktiv").ToString(), CurrentRow.Field<int>("mtxsort").ToString(), SelectedRowView.Row.Field<int>("xSatzId").ToString());
                if ((bool)ret)
                {
                    // CurrentRow lives in a cloned table (see EditMode), so its values are copied
                    // onto the grid row only after a successful update.
                    SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
                    Table.IsFocused = true;
                }
            }

            if (!(bool)ret)
            {
                LogException(ret);
            }

            // Runs after both success and failure, so permissions reflect the row count at that
            // moment.
            InitUserSettings();
        }

        protected override void DeleteCommand_Execute(object parameter)
        {
            // Confirmation is asked by setting Dialog.Question and then reading DialogResult; a
            // null or false result aborts the delete.
            if (SelectedRowView != null && Table.DataView != null)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;
                if (DialogResult != null && (bool)DialogResult)
                {
                    DDretBool ret = FreeSelect.fDelete("L", SelectedRowView.Row.Field<int>("xSatzId").ToString());
                    if (ret.elOk)
                    {
                        // The row is removed from the local table on success, so no reload from
                        // the source is needed.
                        Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
                        Table.DataView.Table.AcceptChanges();
                    }
                    else
                    {
                        LogException(ret);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the whole area selected in cb_menus, not a single entry. On success
        /// MenueBereichInit rebuilds the area list and resets the selection to index 0.
        /// </summary>
        private void KopieLoeschen_Click()
        {
            Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;
            if (DialogResult != null && (bool)DialogResult)
            {
                DDretBool ret = FreeSelect.fDelete("K", LookupRow.Field<int>("cb_menus").ToString());

                if (!(bool)ret)
                {
                    LogException(ret);
                }
                else
                {
                    MenueBereichInit();
                }
            }
        }

        private void Link_Click()
        {
            if (CurrentRow != null)
            {
                // Resolves the stored mtxlink value through FileService.AdresseOpen; only a
                // non-blank result is shown in the link dialog.
                string fileName = zaldeTra.Services.FileService.AdresseOpen(CurrentRow.Field<string>("mtxlink"), false, string.Empty, string.Empty);

                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    Services.DialogService.Show(null, fileName, DialogTypeCode.ShortMessageWithIntputLink, Window.Title, false);
                }
            }
        }

        private void KopierenIn_Click()
        {
            // Name of the target area to copy the loaded entries into.
            string bereich = LookupRow.Field<string>("tbKopieren");

            if (string.IsNullOrWhiteSpace(bereich))
            {
                ControlModel control = LookupControls.First(p => p.Name == "panel").Controls.First(c => c.Name == "tbKopieren");
                // A blank target shows the invalid-input message followed by the textbox caption.
                Dialog.Message = $"{dnI18n.Properties.Resources._t0010_eingabe_ungueltig} \r\n {control.Caption}";
            }
            else
            {
                // With mode "K" and only the area name, a true result is treated as the area
                // already existing, and the copy stops with a message.
                DDretBool ret = FreeSelect.fSpeichern("K", bereich);
                if ((bool)ret)
                {
                    Dialog.Message = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden;
                }
                else
                {
                    Dialog.Question = dnI18n.Properties.Resources._t0008_daten_speichern;
                    if (DialogResult != null && (bool)DialogResult)
                    {
                        // ExtendedProperties.Add throws on a duplicate key, so an existing
                        // "bereich" entry is overwritten instead.
                        if (!Table.DataView.Table.ExtendedProperties.Contains("bereich"))
                        {
                            Table.DataView.Table.ExtendedProperties.Add("bereich", bereich);
                        }
                        else
                        {
                            Table.DataView.Table.ExtendedProperties["bereich"] = bereich;
                        }
                        // The whole loaded table is saved with an empty mode, carrying the target
                        // area in its extended properties.
                        ret = FreeSelect.fSpeichern(string.Empty, Table.DataView.Table);
                    }

                    if (!(bool)ret)
                    {
                        LogException(ret);
                    }
                    else
                    {
                        MenueBereichInit();
                    }
                }
            }
        }

        private void InitUserSettings()
        {
            bool hasRow = Table.DataView != null && Table.DataView.Table.Rows.Count > 0;
            bool isMenueBereich = LookupRow.Field<int>("cb_menus") > 0;

            // Edit and delete need both a chosen area (index > 0) and at least one loaded
            // row. Add needs only a chosen area, so an empty area can get its first entry.
            User.IsAllowedToAdd = isMenueBereich;
            User.IsAllowedToDelete = isMenueBereich & hasRow;
            User.IsAllowedToEdit = isMenueBereich & hasRow;

            // Lookup is not offered as a user action; reloading is driven by the cb_menus change
            // handler instead.
            User.IsAllowedToLookup = false;

            User.CanLookup = true;
            User.CanEdit = true;
            User.CanNew = true;
            User.CanDelete = true;
            User.CanSelect = false;
            User.CanConfirm = false;
            // Copy, print, filter and export depend only on whether rows are loaded, not on the
            // chosen area.
            User.CanCopy = hasRow;
            User.CanDrucken = hasRow;
            User.CanFilter = hasRow;
            User.CanExport = hasRow;

            // The area delete button is disabled while index 0 is selected.
            SetDisablingState(!isMenueBereich, "btnLoeschen", "panel", true);
        }

        /// <summary>
        /// When saving is possible, a modified CurrentRow is replaced by the selected grid row,
        /// which discards the cloned edit copy. Otherwise the base cancel runs.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            if (User.CanSave)
            {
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
        /// Base runs first. The new row is then built in a schema-only clone of the loaded table
        /// and filled with defaults from ViewControls. If the view is null, nothing after the base
        /// call happens and IsNew keeps its value.
        /// </summary>
        protected override void NewCommand_Execute(object parameter)
        {
            base.NewCommand_Execute(parameter);

            DataTable dataTable = Table.DataView?.Table.Clone();
            if (dataTable != null)
            {
                CurrentRow = dataTable.NewRow();
                TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);
                dataTable.Rows.Add(CurrentRow);

                // Accepting the defaults leaves the row Unchanged, which is the state
                // CancelCommand_Execute checks to detect user edits.
                CurrentRow.AcceptChanges();
                if (AfterDataColumnIsChanged != null)
                {
                    dataTable.ColumnChanged += DataColumnChanged;
                }
                RaiseCurrentRowPropertyChangedEvent();

                Window.RightContentAdditionalCaption = dnI18n.Properties.Resources._tsg_104;
                IsFirstControlFocused = true;

                IsNew = true;
            }
        }

        protected override void EditCommand_Execute(object parameter)
        {
            EditMode();
        }

        /// <summary>
        /// ImportRow copies CurrentRow into a schema-only clone, so the copy is always at index 0.
        /// Edits touch only this copy until SaveCommand_Execute writes its ItemArray back to the
        /// grid row.
        /// </summary>
        private void EditMode()
        {
            base.EditCommand_Execute(null);

            if (CurrentRow != null)
            {
                DataTable dataTable = Table.DataView.Table.Clone();
                dataTable.ImportRow(CurrentRow);

                CurrentRow = dataTable.Rows[0];
                CurrentRow.AcceptChanges();
                if (AfterDataColumnIsChanged != null)
                {
                    dataTable.ColumnChanged += DataColumnChanged;
                }
            }
            IsNew = false;
            IsFirstControlFocused = true;
        }
        /// <summary>
        /// Attached only when AfterDataColumnIsChanged was non-null at attach time.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            AfterDataColumnIsChanged.Invoke(e);
        }

        /// <summary>
        /// The cast throws InvalidCastException if FreeSelect does not implement
        /// IListValueInit&lt;string&gt;.
        /// </summary>
        private IListValueInit<string> ListvalueInitializer
        {
            get => (IListValueInit<string>)FreeSelect;
        }

    }
}
