/*
 * Lets the user mark which fields of a chosen area are mandatory: a combo box in the lookup picks
 * the area, and the table lists field names with a checkbox each. Changing the combo box raises
 * LookupRowChanged, which calls LookupCommand_Execute to reload the table, first asking whether to
 * discard unsaved ticks. Checkbox edits reach Table_ColumnChanged, which sets _valueChanged or, on
 * header rows, clears the tick again. The save button writes the table through
 * FreeSelect.fSpeichern with the area stored in its extended properties. The _editmode flag stops
 * the handlers from running again while they change rows themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using dnI18n;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Freeforms
{
    public sealed class VecheckViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "vecheck";
            Window.Title = dnI18n.Properties.Resources._twtpflichtfelder;
            

            CanDirectlyLookUp = true;

            var mylist = GetListName();

            LookupControls = new List<ControlModel>
            {
                new ControlModel("cb_SA", ControlTypeCode.ComboBoxFixedItemsIndexed, dnI18n.Properties.Resources._tsg_563, "", null, false, new BaseListStringToStringConverter(), mylist, DDlistCap.GetListCap(mylist))
            };

            Table = new TableModel(Window.Id, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xField", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false),
                    new TableColumnModel("xPflichtFeld", "", ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true)
                }
            };

            // Rows whose "header" column is true get the list header style; Table_ColumnChanged
            // uses the same column to reject ticks on those rows.
            Table.SetStyle(ContentStyleCode.BaseStyleListViewHeader, row => row.GetBool("header"));



            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("speichern", ControlTypeCode.PushButton, dnI18n.Properties.Resources._tpbspeichern, command: "#SPEICHERN#")
            };

            // The combo box list and its default value are set before the ColumnChanged handler is
            // attached, and the save button state is worked out once the data is present.
            AfterTableIsLoaded = () =>
            {
                InitUserMode();
                AddExtraItemToComboBoxIfNeeded();

                if (Table.DataView != null)
                {
                    Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
                }
                RefreshSaveButtom();
            };
        }

        private void InitUserMode()
        {
            User.IsAllowedToLookup = false;
            Window.CanRefresh = false;
            User.CanFilter = false;
            IsDialog = true;
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Saving only happens when something was ticked since the last load or save; otherwise
            // the parameter is handed to the base class, even for this command.
            if (parameter is string cmd && cmd == "#SPEICHERN#" && _valueChanged)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0008_daten_speichern;

                if (DialogResult == true)
                {

                    // The area name is stored under "Tabname", overwritten on later saves.
                    if (Table.DataView.Table.ExtendedProperties.Contains("Tabname"))
                    {
                        Table.DataView.Table.ExtendedProperties["Tabname"] = LookupRow.Field<string>("cb_SA");
                    }
                    else
                    {
                        Table.DataView.Table.ExtendedProperties.Add("Tabname", LookupRow.Field<string>("cb_SA"));
                    }

                    var result = FreeSelect.fSpeichern("", Table.DataView.Table);
                    // On failure the result is logged and _valueChanged stays true, so cancelling
                    // or reloading will still ask before discarding.
                    if (!(bool)result)
                    {
                        LogException(result);
                        return;
                    }

                    // The flag is cleared only after a successful save.
                    _valueChanged = false;
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }


        }

        /// <summary>
        /// The confirmation is asked only when unsaved ticks exist; if it is declined, the base
        /// cancel is skipped.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            if (_valueChanged)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;

                if (DialogResult == true)
                {
                    base.CancelCommand_Execute(parameter);
                }
            }
            else
            {
                base.CancelCommand_Execute(parameter);
            }

        }


        private bool _valueChanged = false;

        private void Table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Only Boolean values, i.e. the checkbox column, are handled; the row is read through
            // SelectedRowView, so the edited row is taken to be the selected one.
            if (SelectedRowView.Row[e.Column.ColumnName].GetType().Equals(typeof(Boolean)))
            {


                if (!_editmode)
                {//es darf nicht zwischen _editmode flanken geändert werden
                    // Setting the field back to false below raises ColumnChanged again; with
                    // _editmode set, that nested call does nothing.
                    _editmode = true;

                    if (SelectedRowView.Row.Field<bool>("header"))
                    {
                        // A header row cannot be ticked: the value is reset to false and
                        // _valueChanged is left as it was.
                        Table.DataView.Table.Rows[SelectedRowIndex].SetField<bool>(e.Column.ColumnName, false);

                    }
                    else
                    {
                        _valueChanged = true;
                    }

                    _editmode = false;

                }
            }
        }



        private bool _editmode = false;

        private void AddExtraItemToComboBoxIfNeeded()
        {

            if (ExeStart.DDdspath._ds_Projekt != "DSFINA"
                && ExeStart.DDve._ve1359PFOnlineArtikel)
            {

                var comboboxcontrol = GetControl("cb_SA", "", true);

                if (comboboxcontrol.ValueConverter is BaseListStringToStringConverter converter)
                {
                    var listvalue = converter.ListValues.ToList();
                    var tabfeld = converter.ListValuesTabFeld.ToList();
                    // The display text and its key "AO" are inserted at the same index 4 so both
                    // arrays stay aligned; this needs at least four existing entries, and the
                    // resource text must be at least six characters long for Substring.
                    listvalue.Insert(4, dnI18n.Properties.Resources._tsg_134 + "/" + dnI18n.Properties.Resources._tsg_135 + " " + dnI18n.Properties.Resources._totonlinebenutzer.Substring(0, 6));
                    tabfeld.Insert(4, "AO");
                    converter.ListValues = listvalue.ToArray();
                    converter.ListValuesTabFeld = tabfeld.ToArray();

                }

            }

            // The default area is "SK" for DSFINA and "KD" otherwise. AcceptChanges makes it the
            // original version that LookupRowChanged compares against. The handler is attached
            // only afterwards, so setting the default does not start a lookup.
            LookupRow.SetField("cb_SA", ExeStart.DDdspath._ds_Projekt == "DSFINA" ? "SK" : "KD");
            LookupRow.AcceptChanges();
            LookupRow.Table.ColumnChanged += LookupRowChanged;


        }


   /// <summary>
   /// Reloads the table for the chosen area; the _editmode guard stops a reload started from inside
   /// another one.
   /// </summary>
   protected override void LookupCommand_Execute(object parameter)
        {
            if (!_editmode)
            {    //es darf nicht zwischen _editmode flanken geändert werden
                _editmode = true;
                if (_valueChanged)
                {
                    Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;

                    if (DialogResult == true)
                    {


                        base.LookupCommand_Execute(parameter);
                        RefreshSaveButtom();

                        if (Table.DataView != null)
                        {
                            // The handler is attached again after each reload so the table now in
                            // Table.DataView is watched.
                            Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
                        }

                        // Accepting makes the new area the original value, so LookupRowChanged
                        // starts a reload only when the selection moves away from it again.
                        LookupRow.AcceptChanges();
                        _valueChanged = false;
                    }
                    else
                    {
                        //Bei Änderung vergessen, gültigen alten Wert anzuzeigen
                        //UI-Thread aktiviert, Wert zu setzen, damit auch bei Binding mode "two-way change" funktioniert
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                        {
                            // Restores the area the table was loaded with; AcceptChanges clears
                            // the difference so LookupRowChanged sees no change.
                            LookupRow.SetField<string>("cb_SA", LookupRow.Field<string>("cb_SA", DataRowVersion.Original));
                            LookupRow.AcceptChanges();
                            OnPropertyChanged(nameof(LookupRow));
                        }));
                    }
                }
                else
                {

                    base.LookupCommand_Execute(parameter);

                    if (Table.DataView != null)
                    {
                        Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
                    }

                    LookupRow.AcceptChanges();
                }
                _editmode = false;
            }
        }

        private void LookupRowChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Compares the current and original combo values; for example, picking "KD" again
            // while "KD" is loaded starts no reload.
            if (LookupRow.Field<string>("cb_SA") != LookupRow.Field<string>("cb_SA", DataRowVersion.Original))
            {
                LookupCommand_Execute(null);
            }
        }



        private string GetListName()
        {
            return ExeStart.DDdspath._ds_Projekt == "DSFINA" ? "_vecheckDsFina" : "_vecheck";
        }

        private void RefreshSaveButtom()
        {
            // Disabled when there is no view or the view holds no rows, for example an area whose
            // list came back empty.
            Window.FooterControls.Single(x => x.Name == "speichern").IsDisabled = Table.DataView == null || !(Table.DataView.Count > 0);
        }



    }
}
