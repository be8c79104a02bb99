/*
 * Shows an editable grid of percentages per category, with one percentage column for each entry
 * picked in the vkwaehlen view and a text and checkbox filter above it. Init asks for that
 * selection and builds the columns and filter values from it. Once the table loads, Init hooks the
 * lookup row's ColumnChanged event, so SetFilter rebuilds the DataView row filter on every filter
 * input. CommitRowChangesCommand_Execute checks each edited cell and flags changed rows, which
 * reveals the save button. ButtonCommand_Execute routes that button's parameter to
 * SaveCommand_Execute, which writes the whole table via fSpeichern.
 */
using dnI18n.Properties;
using dnView.EventArguments;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Klasse zur Verwaltung der Prozentsätze nach Kategorien
    /// </summary>
    internal sealed class VevkpkatViewModel : BaseFreeFormViewModel
    {
        #region Private Properties
        /// <summary>
        /// Holds the LIKE clause built from the filter text, so that a checkbox change can
        /// recombine it without reading the text again; it is empty or whitespace when no text
        /// filter applies.
        /// </summary>
        private string _kategorieFilter;
        #endregion
        #region Public methods
        /// <summary>
        /// Initialisiert die View
        /// </summary>
        /// <param name="parameter">Falls der Wert nicht null ist, wird die View mit den Filter gestartet.</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("vevkpkat", Resources._twtvevkpkat, "", "", "", true, true) { IsRightContentVisible = false };
            string filter = ParameterService.GetFirstValueFromParamAsString(parameter);
            // The selection is read as key/caption pairs; a null result or an empty dictionary
            // leads to the else branch, where UseNoDataClass is set and the window is made
            // closable after loading.
            var WirtgruppenModel = ViewService.Show("vkwaehlen", true, Window.Id) as Dictionary<int, string>;
            if (WirtgruppenModel != null && WirtgruppenModel.Count > 0)
            {
                //CanDirectlyLookup im Model auf true setzen, damit das Parametergrid nicht angezeigt wird
                CanDirectlyLookUp = true;
                var lookupControls = new List<ControlModel>();
                lookupControls.Add(new ControlModel("filterPanel", ControlTypeCode.Panel, null, "", null, false, groupElements: new List<ControlModel>() {
                    new ControlModel("filterText", ControlTypeCode.Textbox, Resources._tcbfilter + " " + Resources._tsg_37, "", null, false),
                    new ControlModel("filterCheckBox", ControlTypeCode.CheckBox, Resources._ttx_nur_kategorien_mit_prozentsaetzen_anzeigen, "", null, false)}));
                LookupControls = lookupControls;
                Table = new TableModel(Window.Id);
                // Keys and captions come from the same dictionary, so the column order matches the
                // key list: for {3:"A", 7:"B"} the columns are xxPrEdi0 "A" and xxPrEdi1 "B", and
                // FilterValue2 is "3;7".
                Table.Columns = CreateColumns(WirtgruppenModel.Values.ToList());
                Table.FilterValue = filter;
                Table.FilterValue2 = String.Join(";", WirtgruppenModel.Keys);
                // Rows whose xxProzDef is 1 get the Special style; CommitRowChangesCommand_Execute
                // sets that flag on the first edit, so an edited row changes style.
                Table.SetStyle(ContentStyleCode.Special, row => pelveRel.Extensions.GetInt(row, "xxProzDef") == 1);

                //Definieren, wie die Buttons heißen, welches Command gebunden ist und welcher Text angezeigt wird.
                Window.FooterControls = new List<ControlModel>(){
                        new ControlModel("speichern", ControlTypeCode.Button, Resources._tpbspeichern3, "", null,false,enabled:true,isSilent:false, productive:true,commandParam:"#SPEICHERN#")

                    };
            }
            else
            {
                UseNoDataClass = true;
            }

            AfterTableIsLoaded = () =>
            {
                if (UseNoDataClass)
                {
                    Window.CanClose = true;
                }
                User.CanAffirm = false;
                User.CanConfirm = false;
                User.IsAllowedToLookup = false;
                // The filter text box and checkbox live in LookupRow, so changes to either of them
                // arrive through this handler.
                LookupRow.Table.ColumnChanged += Table_ColumnChanged;
            };
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // A change to the bool column (the filterCheckBox) only re-applies the stored text
            // clause; any other column change is treated as the text box and rebuilds that clause
            // first.
            SetFilter(e.Column.DataType == typeof(bool));
        }
        private void SetFilter(bool ausCB)
        {
            bool filterCheckbox = pelveRel.Extensions.GetBool(LookupRow, "filterCheckBox");
            string filterText;
            if (ausCB)
            {
                string filter = string.Empty;

                // With no text and no check the RowFilter is empty and all rows show; with the
                // check only it is "xxProzDef = 1"; with both, the text clause and the check are
                // joined with AND.
                if (string.IsNullOrWhiteSpace(_kategorieFilter))
                {
                    if (filterCheckbox)
                    {
                        filter = "xxProzDef = 1";
                    }
                }
                else
                {
                    filter = _kategorieFilter;
                    if (filterCheckbox)
                    {
                        filter = filter + " AND xxProzDef = 1 ";
                    }
                }
                Table.DataView.RowFilter = filter;
            }
            else
            {
                filterText = pelveRel.Extensions.GetString(LookupRow, "filterText");
                _kategorieFilter = filterText;
                if (!string.IsNullOrWhiteSpace(filterText))
                {
                    // Brackets, * and % in the input are wrapped in [ ] so they match literally,
                    // and quotes are doubled; for the input 5% the clause is katext + kakat Like
                    // '%5[%]', which matches rows whose joined text ends with the input.
                    _kategorieFilter = " katext + kakat Like '%" + Regex.Replace(filterText, @"[\[\]\*%]", "[$0]").Replace("'", "''") + "'";
                }
                // The call with ausCB true applies the new clause together with the checkbox
                // state; it takes the other branch and does not recurse again.
                SetFilter(ausCB: true);
            }
        }
        #endregion
        #region private methods
        private IList<TableColumnModel> CreateColumns(List<string> vkCaptions)
        {
            var cols = new List<TableColumnModel>();
            TableColumnModel column;

            cols.Add(new TableColumnModel("kakat", "", ControlTypeCode.Textbox, System.Windows.HorizontalAlignment.Stretch));
            cols.Add(new TableColumnModel("katext", "", ControlTypeCode.Textbox, System.Windows.HorizontalAlignment.Stretch));
            vkCaptions.ForEach(cap =>
            {
                // The column index is the caption's position in the list, e.g. the second caption
                // gives xxPrEdi1.
                column = new TableColumnModel(string.Format("xxPrEdi{0}", vkCaptions.IndexOf(cap)), cap, ControlTypeCode.MentionBox, System.Windows.HorizontalAlignment.Stretch, canFilter: true, canSort: true, format: "###.99");
                cols.Add(column);
            });
            return cols;
        }

        sealed protected override void CommitRowChangesCommand_Execute(object parameter)
        {
            MentionDataGridCommitRowEventArgs rowChangeInfo = parameter as MentionDataGridCommitRowEventArgs;
            if (rowChangeInfo != null)
            {
                // A negative value rejects the edit with a message naming the column's caption,
                // which is looked up by case-insensitive name.
                if (rowChangeInfo.ChangedRow.Field<decimal>(rowChangeInfo.EditedRecordName) < 0)
                {
                    rowChangeInfo.ErrorMessage = Resources._t0010_eingabe_ungueltig + System.Environment.NewLine + Table.Columns.SingleOrDefault(x => x.Name.ToLower() == rowChangeInfo.EditedRecordName.ToLower()).Caption;
                    rowChangeInfo.State = MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError;
                }
                else
                {

                    // Only a value that differs from the original row counts as a change.
                    if (rowChangeInfo.ChangedRow.Field<decimal>(rowChangeInfo.EditedRecordName) != rowChangeInfo.OriginalRow.Field<decimal>(rowChangeInfo.EditedRecordName))
                    {
                        // The flags are set once per row; the AcceptChanges that follows makes the
                        // current values, flags included, the row's original version.
                        if (rowChangeInfo.ChangedRow.Field<int>("xxUpdated") == 0)
                        {
                            rowChangeInfo.ChangedRow.SetField<int>("xxUpdated", 1);
                            rowChangeInfo.ChangedRow.SetField<int>("xxProzDef", 1);
                            rowChangeInfo.ChangedRow.AcceptChanges();
                        }
                        // Single() relies on Init having defined exactly one footer control, the
                        // save button, which is shown and enabled once any value changes.
                        Window.FooterControls.Single().IsVisible = true;
                        Window.FooterControls.Single().IsDisabled = false;
                        OnPropertyChanged("SelectedRowView");
                    }
                }
            }
        }

        sealed protected override void SaveCommand_Execute(object parameter)
        {
            bool? isOK = null;
            // Without a DataView no dialog is shown and isOK stays null, so nothing is saved.
            if (Table.DataView != null)
            {
                isOK = DialogService.Show(null, Resources._t0033_beleg_speichern, DialogTypeCode.OkCancel, Window.Title, true);
            }
            if (isOK == true)
            {
                // The whole underlying table is written in one call; on success the dialog result
                // is set and the window is allowed to close.
                var ret = FreeSelect.fSpeichern("", Table.DataView.Table);

                if (!ret)
                {
                    LogException(ret);
                }
                else
                {
                    DialogResult = true;
                    Window.CanClose = true;

                }
            }
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // #SPEICHERN# is the command parameter of the footer save button defined in Init.
            if (parameter is string && (string)parameter == "#SPEICHERN#")
            {
                SaveCommand_Execute(parameter);
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        #endregion
    }
}
