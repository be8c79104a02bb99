using pelveRel.DDFactory;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Dialogs.Forms
{
    /// <summary>
    /// Base for small modal input dialogs; derived classes fill ViewControls before calling Init
    /// and may supply SetSelectedValue to build the returned value.
    /// </summary>
    internal class BaseInputViewModel<T> : BaseViewModel where T: class
    {
        #region fields

        private Lazy<T> _selectedValue = null;

        private bool? _dialogResult;
        private DataRow _defaultValueRow;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the object, probably sql connection, which is needed for the 'DD...' objects
        /// </summary>
        protected IDDFree CalneRio { get; set; }

        /// <summary>
        /// The Action to get ivoked when the DataColumnChange event of the CurrentRow will be risen
        /// </summary>
        protected Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        /// <summary>
        /// The Action to invoke after the "Init" command was executed
        /// </summary>
        protected Action AfterInitCommandIsExecuted { get; set; }

        /// <summary>
        /// The delegate to get the value of a specified data cell
        /// </summary>
        protected Func<T> SetSelectedValue { get; set; }

        /// <summary>
        /// Gets or sets the value selected by the user
        /// </summary>
        public T SelectedValue
        {
            // Stays null until a value is assigned; the getter never evaluates anything the caller
            // did not already provide.
            get { return _selectedValue?.Value; }
            set { _selectedValue = new Lazy<T>(() => value); }
        }

        /// <summary>
        /// Gets the header name of the dialog result button
        /// </summary>
        protected string DialogResultButtonCaption { get; set; } = dnI18n.Properties.Resources._tpbuebernehmen;

        /// <summary>
        /// Gets or sets the result of the dialog
        /// </summary>
        public bool? DialogResult {
            // true: user selected a value from the db
            // false: user canceled the selection
            // null: user manually typed in a value
            get { return _dialogResult; }
            // Setting any result, including false, accepts pending row edits and lets the window
            // close, so every exit path goes through this setter.
            set {
                _dialogResult = value;

                // CurrentRow is only created when ViewControls was set, so it can be null here.
                if (CurrentRow != null)
                {
                    CurrentRow.Table.AcceptChanges();
                }
                Window.CanClose = true;

            }
        }

        /// <summary>
        /// Gets a value indicating whether the dialog can be shown
        /// </summary>
        public bool CanShow { get; set; } = true;

        #endregion

        #region ctor

        /// <summary>
        /// The row is only read during Init; columns it lacks are left at their control defaults.
        /// </summary>
        public BaseInputViewModel(DataRow basedOnRow) => _defaultValueRow = basedOnRow;

        public BaseInputViewModel() : this(null) { }

        #endregion 

        #region public members

        public override void Init(object parameter)
        {
            // When CanShow is false the dialog closes at once with false and no window setup is
            // done.
            if (!CanShow)
            {
                DialogResult = false;
                return;
            }

            Window.Title = parameter as string ?? dnI18n.Properties.Resources._tsg_2453;

            Window.IsFooterVisible = true;
            Window.ViewType = ViewTypeCode.Rechteck;
            Window.IsResizable = false;
            Window.IsHeaderVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsRightContentVisible = false;
            Window.IsModeIconVisible = false;

            IsDialog = true;

            ContentView = new CaptionInputView()
            {
                IsCaptionVisible = false
            };

            if (ViewControls != null)
            {
                if (UnitTestDetector.IsUnitTestRunning())
                {
                    //Check for any duplicated captions
                    CaptionService.CheckForDuplicatedElementCaptions(ViewControls, "InputControls_", Window.Title);
                }
                CaptionService.SetControlsCaptions(ViewControls);

                // Assumes at least one control; an empty list would throw here, while a null list
                // skips this whole block.
                ViewControls.FirstOrDefault().IsFocusedOnEdit = true;
                IsFirstControlFocused = true;

                // The virtual row is built first and defaults are applied before the caller's row,
                // so matching columns from the caller win over control defaults.
                CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
                TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);

                if (_defaultValueRow != null)
                {
                    //dataset with same schema should be set

                    foreach (DataColumn currentRowColumn in CurrentRow.Table.Columns)
                    {
                        // Columns are matched by name only; any column missing from the caller's
                        // row keeps its default.
                        if (_defaultValueRow.Table.Columns.Contains(currentRowColumn.ColumnName))
                        {
                            CurrentRow[currentRowColumn] = _defaultValueRow[currentRowColumn.ColumnName];
                        }
                    }
                }

                if (AfterDataColumnIsChanged != null)
                {
                    // Only subscribed when a handler exists, so column changes raise no callback
                    // otherwise.
                    CurrentRow.Table.ColumnChanged += DataColumnChanged;
                }
            }

            // Existing footer buttons are kept; the accept button is appended after them.
            if (Window.FooterControls == null || Window.FooterControls.Count == 0)
            {
                Window.FooterControls = new List<ControlModel>();
            }

            Window.FooterControls.Add(new ControlModel("uebernehmen", ControlTypeCode.Button, DialogResultButtonCaption,
                commandValue: "UEBERNEHMEN"));

            User.Settings = new UserSettingsModel();
            User.CanCancel = true;
            User.CanNew = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanExport = false;
            User.CanDesign = false;
            User.CanFilter = false;

            AfterInitCommandIsExecuted?.Invoke();
        }

        #endregion

        #region protected members

        protected override void CancelCommand_Execute(object parameter)
        {
            DialogResult = false;
        }

        /// <summary>
        /// DialogResult is set before SetSelectedValue runs, so the delegate still sees the row
        /// while the window can already close.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string commandParamter && commandParamter == "UEBERNEHMEN")
            {
                DialogResult = true;
                if (SetSelectedValue != null)
                {
                    SelectedValue = SetSelectedValue.Invoke();
                }
                return;
            }
            base.ButtonCommand_Execute(parameter);
        }

        #endregion

        #region private members

        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            AfterDataColumnIsChanged?.Invoke(e);
        }

        #endregion
    }
}
