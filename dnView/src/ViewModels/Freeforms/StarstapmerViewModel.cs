/*
 * Provides a free-form dialog where the user edits a Bezeichnung text, a memo, a delete flag and
 * three Preisschilder fields in one data row, and returns them as six ordered parameters on
 * confirm. Init declares the controls and footer buttons and installs two callbacks. After the
 * table loads, the first callback sets input masks, adjusts user permissions and subscribes to
 * column changes. Each column change then passes through DataColumnChanged into
 * AfterDataColumnIsChanged, which keeps the delete, print and order fields consistent. Confirm and
 * cancel both snapshot the row into the shared list through FillList before they validate or
 * decide whether to ask about discarding.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class StarstapmerViewModel : BaseFreeFormViewModel
    {
        #region private (struct)

        /// <summary>
        /// These strings serve both as control names and as column names of CurrentRow, since the
        /// column-change switch and FillList read row fields by them, so renaming one also requires
        /// a row column of the new name.
        /// </summary>
        private struct ControlName
        {
            public const string Bezeichnung = "tbez";
            public const string Loeschen = "cbloe";
            public const string Memo = "tmemo";
            public const string Preisschilder_drucken = "cb_amschild";
            public const string Preisschilder_Reihenfolge = "tamschildnr";
            public const string Sortierung = "torder";
            public const string Merkmale = "btnmerk";
            public const string Merkmalgruppen = "btnmerkgr";
        }

        /// <summary>
        /// Passed as the container argument to SetDisablingState for controls nested in the
        /// Preisschilder panel; Memo sits at top level and is disabled without a panel name.
        /// </summary>
        private struct PanelName
        {
            public const string Merkmal = "Merkmal";
            public const string Preisschilder = "Preisschilder";
        }

        #endregion private (struct)

        #region private

        /// <summary>
        /// Row snapshot in fixed order: Bezeichnung, Memo, print flag, print order, Sortierung,
        /// delete flag. FillList, GetSelectedValue, the confirm checks and the cancel loop over
        /// indices 2 to 5 all depend on these positions. Confirm and cancel call FillList before
        /// reading, so these initial values are overwritten before any use.
        /// </summary>
        private List<object> list = new List<object> { "", "", 0, 0, 0, 0 };

        /// <summary>
        /// Command ids attached to the footer buttons and matched in ButtonCommand_Execute.
        /// </summary>
        private const string _MerkmaleCommand = "#MERKMALE#";

        private const string _MerkmalgruppenCommand = "#MERKMALGRUPPEN#";

        #endregion private

        #region AfterDataColumnIsChanged

        /// <summary>
        /// Assigned in Init and called only through DataColumnChanged, which forwards every
        /// ColumnChanged event of the row's table.
        /// </summary>
        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged
        {
            get;
            set;
        }

        #endregion AfterColumnIsChanged

        #region Init

        public override void Init(object parameter)
        {
            Window.Id = "Starstapmer";

            Window.Title = Resources._twtsuarpack + " - Kategorien/Zubehör hinzufügen/löschen";

            Window.ViewType = ViewTypeCode.Free;

            Window.IsLeftContentVisible = false;

            Window.IsHeaderVisible = false;

            UseNoDataClass = true;

            // The Merkmal panel groups the Bezeichnung text box with the delete checkbox, and the
            // Preisschilder panel holds the print checkbox and both numeric boxes. This is why
            // those three controls pass PanelName.Preisschilder when they are disabled.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(
                    PanelName.Merkmal, 
                    ControlTypeCode.Panel, 
                    null, 
                    "", 
                    null, 
                    controls: new List<ControlModel> { 
                        new ControlModel(
                            ControlName.Bezeichnung, 
                            ControlTypeCode.TextBox, 
                            Resources._tsg_916, 
                            allowFocus: true, 
                            defaultValue: "", 
                            controlSize: ControlSizeCode.Large),

                        new ControlModel(
                            ControlName.Loeschen, 
                            ControlTypeCode.CheckBox, 
                            "Löschen"
                        )
                    }
                ),

                new ControlModel(
                    ControlName.Memo, 
                    ControlTypeCode.TextArea, 
                    Resources._tsg_291, 
                    allowFocus: true, 
                    defaultValue: ""
                ),

                new ControlModel(
                    PanelName.Preisschilder, 
                    ControlTypeCode.Panel, 
                    null, 
                    controls: new List<ControlModel> 
                    {
                        new ControlModel(
                            ControlName.Preisschilder_drucken, 
                            ControlTypeCode.CheckBox, 
                            String.Concat(Resources._tsg_3272, " ", Resources._tsg_1470)
                        ),
                        new ControlModel(
                            ControlName.Preisschilder_Reihenfolge, 
                            ControlTypeCode.NumericBox, 
                            String.Concat(Resources._tsg_3272, " ", Resources._tsg_1402), 
                            allowFocus: true
                        ),
                        new ControlModel(
                            ControlName.Sortierung, 
                            ControlTypeCode.NumericBox, 
                            Resources._tsg_1520, 
                            allowFocus: true
                        ),
                    }
                ),
            };

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel(
                    ControlName.Merkmale, 
                    ControlTypeCode.Button, 
                    "Merkmale", 
                    commandID: _MerkmaleCommand
                ),
                new ControlModel(
                    ControlName.Merkmalgruppen, 
                    ControlTypeCode.Button, 
                    "Merkmalgruppen", 
                    commandID: _MerkmalgruppenCommand
                )
            };

            // Runs once the row is available. The ColumnChanged subscription is placed here
            // because it needs CurrentRow.Table; cancel is allowed, while new and select are
            // turned off.
            AfterTableIsLoaded = () =>
            {
                SetInputMask();

                User.CanCancel = true;

                User.CanNew = false;

                User.CanSelect = false;

                // Writes made inside the handler raise this event again and re-enter the switch.
                // Setting the order to 5 sets print to true, and that nested event leaves the
                // order alone because print is true. Unchecking print sets the order to 0, and the
                // nested event stops there because 0 is not above zero.
                CurrentRow.Table.ColumnChanged += DataColumnChanged;
            };

            AfterDataColumnIsChanged = (e) =>
            {
                switch (e.Column.ColumnName) {
                    case ControlName.Loeschen:
                        // Checking delete clears the memo and all Preisschilder fields and
                        // disables them. Writing 0 to the print column re-enters the handler,
                        // which writes 0 to the order again before the next line does.
                        if (CurrentRow.Field<bool>(ControlName.Loeschen)) {
                            CurrentRow[ControlName.Memo] = String.Empty;
                            SetDisablingState(true, ControlName.Memo);

                            CurrentRow[ControlName.Preisschilder_drucken] = 0;
                            SetDisablingState(true, ControlName.Preisschilder_drucken, PanelName.Preisschilder);

                            CurrentRow[ControlName.Preisschilder_Reihenfolge] = 0;
                            SetDisablingState(true, ControlName.Preisschilder_Reihenfolge, PanelName.Preisschilder);

                            CurrentRow[ControlName.Sortierung] = 0;
                            SetDisablingState(true, ControlName.Sortierung, PanelName.Preisschilder);
                        }
                        else {
                            SetDisablingState(false, ControlName.Memo);
                            SetDisablingState(false, ControlName.Preisschilder_drucken, PanelName.Preisschilder);
                            SetDisablingState(false, ControlName.Preisschilder_Reihenfolge, PanelName.Preisschilder);
                            SetDisablingState(false, ControlName.Sortierung, PanelName.Preisschilder);
                        }
                        break;

                    case ControlName.Preisschilder_drucken:
                        // Without printing, the print order is reset to 0, so an order only
                        // remains while print is checked.
                        if (!CurrentRow.Field<bool>(ControlName.Preisschilder_drucken)) {
                            CurrentRow[ControlName.Preisschilder_Reihenfolge] = 0;                            
                        }
                        break;

                    case ControlName.Preisschilder_Reihenfolge:
                        // Any order above zero switches printing on, so the two fields cannot
                        // disagree in that direction.
                        if (CurrentRow.Field<int>(ControlName.Preisschilder_Reihenfolge) > 0) {
                            CurrentRow[ControlName.Preisschilder_drucken] = true;
                        }
                        break;
                }

                // Notifies the view after the programmatic writes, so controls bound to CurrentRow
                // show the adjusted values.
                OnPropertyChanged(nameof(CurrentRow));
            };
        }

        #endregion Init

        #region Set input masks

        private void SetInputMask()
        {
            // The field definitions come from the table's extended properties. When they are
            // missing, no masks are set and the numeric boxes keep their defaults.
            var felderDef = CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef;

            if (felderDef != null) {
                // Masks "99" and "99999" are applied to the print order and Sortierung fields by
                // name.
                felderDef[ControlName.Preisschilder_Reihenfolge].ecInputMask = "99";
                felderDef[ControlName.Sortierung].ecInputMask = "99999";
            }
        }

        #endregion Set input masks

        #region Fill list

        private void FillList()
        {
            // Both text columns are trimmed here, so whitespace-only input becomes empty for the
            // checks in confirm and cancel. Field<string> yields null for DBNull, which Trim would
            // not accept.
            list[0] = CurrentRow.Field<string>(ControlName.Bezeichnung).Trim();
            list[1] = CurrentRow.Field<string>(ControlName.Memo).Trim();
            list[2] = CurrentRow.Field<bool>(ControlName.Preisschilder_drucken);
            list[3] = CurrentRow.Field<int>(ControlName.Preisschilder_Reihenfolge);
            list[4] = CurrentRow.Field<int>(ControlName.Sortierung);
            list[5] = CurrentRow.Field<bool>(ControlName.Loeschen);
        }

        #endregion Fill list

        #region GetSelectedValue

        /// <summary>
        /// Positions 1 to 6 follow the list order, and each parameter carries the column name as
        /// its key. The array becomes SelectedValue only on a successful confirm.
        /// </summary>
        private ParameterModel[] GetSelectedValue()
        {
            var selectedValue = new List<ParameterModel>
            {
                ParameterService.CreateParameter(1, ControlName.Bezeichnung, list[0]),
                ParameterService.CreateParameter(2, ControlName.Memo, list[1]),
                ParameterService.CreateParameter(3, ControlName.Preisschilder_drucken, list[2]),
                ParameterService.CreateParameter(4, ControlName.Preisschilder_Reihenfolge, list[3]),
                ParameterService.CreateParameter(5, ControlName.Sortierung, list[4]),
                ParameterService.CreateParameter(6, ControlName.Loeschen, list[5])
            };

            return selectedValue.ToArray();
        }

        #endregion GetSelectedValue

        #region DataColumnChanged

        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            AfterDataColumnIsChanged(e);
        }

        #endregion DataColumnChanged

        #region ButtonCommand

        /// <summary>
        /// Only the two footer commands open other tables; anything else is handled by the base
        /// class.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            switch (parameter.ToString())
            {
                case _MerkmaleCommand:
                    ViewService.ShowTable("tabMerk");
                    break;
                case _MerkmalgruppenCommand:
                    ViewService.ShowTable("tabMerkGr");
                    break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }

        #endregion ButtonCommand

        #region ConfirmCommand

        protected override void ConfirmCommand_Execute(object parameter)
        {
            FillList();

            // The name is checked before the value, so at most one message is shown per confirm.
            // The value is required unless deleting, since checking "delete" clears it.
            if (String.IsNullOrWhiteSpace(list[0].ToString()))
            {
                Dialog.Message = "Kein Merkmal angegeben!";
            }
            else if (!(bool)list[5] && String.IsNullOrWhiteSpace(list[1].ToString()))
            {
                Dialog.Message = "Keinen Wert angegeben!";

                GetControl(ControlName.Memo).IsFocused = true;
            }            
            else
            {
                // Only this branch allows the window to close. In the two message branches
                // CanClose is left as it was, so the dialog stays open for correction.
                SelectedValue = GetSelectedValue();
                DialogResult = true;
                Window.CanClose = true;
            }
        }

        #endregion ConfirmCommand

        #region CancelCommand

        /// <summary>
        /// Cancel asks before discarding only when a field differs from its default.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            var isChangedValue = false;

            FillList();

            // A non-empty trimmed Bezeichnung or Memo counts as a change.
            if (list[0].ToString() != String.Empty || list[1].ToString() != String.Empty)
            {
                isChangedValue = true;
            }

            // The flags and numbers at indices 2 to 5 count as a change when nonzero, and booleans
            // convert as true to 1. For example, Sortierung 10 alone gives Convert.ToInt32(10) !=
            // 0 and triggers the question.
            for (int i = 2; i < 6; i++)
            {
                if (Convert.ToInt32(list[i]) != 0)
                {
                    isChangedValue = true;
                }
            }

            if (isChangedValue)
            {
                // After the question is assigned, the answer is read from DialogResult on the next
                // line, and only true clears SelectedValue and closes.
                Dialog.Question = Resources._t0007_aenderungen_verwerfen;

                if (DialogResult == true)
                {
                    SelectedValue = null;

                    Window.CanClose = true;
                }
            }
            else
            {
                // With nothing entered the window closes without asking, and SelectedValue is not
                // touched.
                Window.CanClose = true;
            }
        }

        #endregion CancelCommand
    }
}
