/*
 * Sets up a free-form view with a table of rows and an edit form for the selected row, and saves
 * edits back to the table. Init defines the columns, the form controls and two callbacks. Each
 * selection change goes through the overridden SelectedRowView. It compares the working row
 * CurrentRow with the selected row and, if they differ and DialogResult is true, saves before
 * switching. Saving hands CurrentRow to FreeSelect.fSpeichern and, on success, copies its values
 * into the grid row. After loading, OnTableLoaded sets the user rights and, in unit-test mode,
 * adds two blank rows to an empty table.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms {

    internal class InvksrgViewModel : BaseFreeFormViewModel {

        public override void Init(object parameter) {
            Window.Id = "Invksrg";
            Window.Title = dnI18n.Properties.Resources._twtvksrg;

            // Showing the view with no rows is allowed only in unit-test mode.
            CanShowViewWithEmptyRows = this.IsUnitTestModus;
            Table = new TableModel(this.Window.Id, "", null, null, orderBy: "", groupBy: "") {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel { Name = "bdubelnr", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdudatum", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdustatkz", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdvanummer", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdversart", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdtext", ControlType = ControlTypeCode.TextBox},
                    new TableColumnModel { Name = "bdbestdat", ControlType = ControlTypeCode.TextBox},
                }
            };

            // The two Group entries nest pairs of fields. bdtextkund is read-only, and bdzusatzt
            // is the one field without validation.
            ViewControls = new List<ControlModel> {
                new ControlModel { Name="PanelBelege", ControlType = ControlTypeCode.Group,  Content = new List<ControlModel>{
                    new ControlModel{ Name="bdubelnr", ControlType = ControlTypeCode.TextBox, IsValidationActive = true },
                    new ControlModel{ Name = "bduubelnr", ControlType = ControlTypeCode.TextBox, IsValidationActive = true }}
                },
                new ControlModel{ Name="bduudatum", ControlType = ControlTypeCode.TextBox, IsValidationActive=true },
                new ControlModel{ Name="bdtext", ControlType = ControlTypeCode.TextBox, IsValidationActive=true },
                new ControlModel{ Name="bdtextkund", ControlType = ControlTypeCode.TextBox, IsValidationActive=true, IsReadOnly=true },
                new ControlModel{ Name="PanelVersandNrUndArt", ControlType = ControlTypeCode.Group, Content=new List<ControlModel>{
                    new ControlModel{ Name="bdvartnr", ControlType = ControlTypeCode.TextBox, IsValidationActive=true },
                    new ControlModel{ Name="bdversart", ControlType = ControlTypeCode.TextBox, IsValidationActive=true }}
                },
                new ControlModel{ Name="bdvanummer", ControlType = ControlTypeCode.TextBox, IsValidationActive=true },
                new ControlModel{ Name="bdzusatzt", ControlType = ControlTypeCode.TextBox },
            };

            // Runs OnTableLoaded once the table data is present, so the rights it sets are not
            // overwritten by the load.
            AfterTableIsLoaded = new Action(OnTableLoaded);
            AfterClosingCommandIsExecuted = new Action(() => {
                    // Closing the view turns saving off.
                    User.CanSave = false;
                });
        }

        /// <summary>
        /// wird bei neuauswahl ausgelöst und bei änderng ausgelöst
        /// </summary>
        public override DataRowView SelectedRowView {
            get => base.SelectedRowView;
            set {
                // Saving is possible only while a row is selected, so a null value disables it.
                User.CanSave = value != null;
                if (CurrentRow != null && SelectedRowView != null) {
                    // Differing item values mean CurrentRow holds unsaved edits of the row being
                    // left.
                    if (!CurrentRow.ItemArray.SequenceEqual(SelectedRowView.Row.ItemArray)) {
                        // The question is set before DialogResult is read. A true answer saves
                        // while SelectedRowView still points to the old row.
                        Dialog.Question = dnI18n.Properties.Resources._tic_belsp + "?";
                        if (DialogResult == true) {
                            SaveCommand_Execute(null);
                        }
                    }
                }
                base.SelectedRowView = value;
                if (value != null) {
                    // CurrentRow is rebuilt only after the base setter stores the new selection.
                    // When the selection is cleared, CurrentRow keeps its last value.
                    CurrentRow = TableDataService.CreateCopy(CurrentRow, Table.DataView.Table);
                }
            }
        }

        protected override void SaveCommand_Execute(object parameter) {

            if (SelectedRowView != null) {
                // The save runs only with a selected row, because success writes into that row.
                pelveRel.DDretBool ret = FreeSelect.fSpeichern("", CurrentRow);
                if (ret) {
                    // Copying the saved values into the grid row makes the comparison in the
                    // setter match again, so no further question arises.
                    SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
                } else {
                    // On failure the grid row keeps its old values, and the returned result is
                    // logged.
                    LogException(ret);
                }
            }
        }

        private void OnTableLoaded() {
            User.IsAllowedToEdit = true;
            User.CanSave = true;
            User.CanNew = false;
            User.CanSelect = false;
            User.CanConfirm = true;
            //dummy Zeilen zum testen
            if (this.IsUnitTestModus && this.Table.DataView != null && this.Table.DataView.Count < 1) {
                DataRow row1 = this.Table.DataView.Table.NewRow();
                this.Table.DataView.Table.Rows.Add(row1);
                DataRow row2 = this.Table.DataView.Table.NewRow();
                this.Table.DataView.Table.Rows.Add(row2);
            }
        }

    }
}
