/*
 * Loads a set of data rows through the IDDFree object and splits them into two lists with a
 * predicate that derived classes supply, then shows both lists in a caption assignment view where
 * rows can move between the sides. LoadTable reads Parameter, RightSideValueExpression, the
 * captions and the formatter, so these must be set before it runs. A snapshot of the left list
 * taken at load time is compared with the current left list to detect changes, and confirm, cancel
 * and refresh all check that comparison before asking the user anything. On confirm, the
 * right-side rows are copied into a table and written back through fSpeichern.
 */
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Assignments
{
    internal abstract class BaseAssignmentsViewModel : BaseViewModel, IInformViewModel
    {
        #region fields

        /// <summary>
        /// Built in SetAssignmentData from a separate list copy, so moving rows in
        /// Assignment.LeftSide leaves it unchanged, which HasAssignmentChanged relies on.
        /// </summary>
        private ObservableCollection<DataRow> _originalLeftSideList;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or set the assignment data
        /// </summary>
        public AssignmentModel<DataRow> Assignment { get; private set; }
        /// <summary>
        /// Copied into an array once in LoadTable, so terms added after that point never reach the
        /// select.
        /// </summary>
        protected List<string> Parameter { get; set; } = new List<string>();

        #endregion

        #region ctor
        /// <summary>
        /// Set once the user agrees to discard changes, so later evaluations of the cancel check
        /// return true without asking again.
        /// </summary>
        private bool _hasCanceled = false;

        public BaseAssignmentsViewModel()
        {
            // The discard prompt is shown in the can-execute callback, not in the execute handler.
            CancelCommand = new DelegateCommand(CancelCommand_Execute, CanExecuteCancelCommand_Execute);
        }
        #endregion

        #region public members - inform
        /// <summary>
        /// When true, LoadTable still loads the data but builds no view, table or user settings.
        /// SetAssignmentData sets it during LoadTable when the select fails or returns no rows.
        /// </summary>
        public bool IsSilent { get; set; }
        #endregion

        public bool CallFromFoxPro { get; set; }
        public void LoadTable(bool userSettingsIgnore = false)
        {
            Window.ViewType = ViewTypeCode.Rechteck;

            Window.IsRightContentVisible = false;
            Window.IsModeIconVisible = false;
            Window.IsSettingsMenuItemVisible = false;

            // The FreeSelect object is only created when none was supplied, and it is keyed by
            // Window.Id, so the id must already be set.
            if (FreeSelect == null)
            {
                FreeSelect = DDFactoryFree.Create(Window.Id);
            }
            FreeSelect.ecSuchbegriffe = Parameter.ToArray();

            // Passing true makes a failed or empty load set IsSilent, so the check below skips
            // building the view.
            SetAssignmentData(true);

            if (!IsSilent)
            {
                ContentView = new CaptionAssignmentView()
                {
                    Assignment = Assignment,
                };
                Table = new TableModel(Window.Id, string.Empty,null);
                ExeStart.AppZeitmessung.Start("LoadTable.UserSettings", "LoadTable");

                if (!userSettingsIgnore)
                {
                    // Stored settings are read unless ignored; if none exist afterwards, fresh
                    // defaults are used.
                    User.Settings = UserSettingsXmlService.GetSettingsById(Window.Id);
                }

                if (User.Settings == null)
                {
                    User.Settings = new UserSettingsModel();
                }

                // Filter columns are hidden regardless of the stored settings.
                User.Settings.AreFilterColumnsVisible = false;
                ExeStart.AppZeitmessung.Stop("LoadTable.UserSettings", "LoadTable");

                User.IsAllowedToDesign = false;
                User.CanConfirm = true;
                User.CanCancel = true;
            }
        }


        /// <summary>
        /// Gets the name of the left site caption
        /// </summary> 
        protected string LeftSideCaption { get; set; }

        /// <summary>
        /// Gets the name of the right site caption
        /// </summary> 
        protected string RightSideCaption { get; set; }

        /// <summary>
        /// Gets the evaluation expression for the right side table
        /// </summary> 
        protected Predicate<DataRow> RightSideValueExpression { get; set; }

        /// <summary>
        /// Gets the format for the caption of the list elements
        /// </summary> 
        protected Func<DataRow, object> DisplayFormatter { get; set; }

        /// <summary>
        /// Gets or sets the object, probably sql connection, which is needed for the 'DD...' objects
        /// </summary>
        protected IDDFree FreeSelect { get; set; }

        /// <summary>
        /// Compares by order and by row reference, so a left list reordered from [A,B] to [B,A]
        /// counts as changed.
        /// </summary>
        protected bool HasAssignmentChanged
        {
            get
            {
                return !_originalLeftSideList.SequenceEqual(Assignment.LeftSide);
            }
        }

        /// <summary>
        /// An unchanged assignment goes straight to the base confirm. Otherwise validation, the
        /// user's yes and a successful save must all pass before the base confirm runs; any failure
        /// returns early.
        /// </summary>
        protected override void ConfirmCommand_Execute(object parameter)
        {
            if (HasAssignmentChanged)
            {
                //check the validity
                if (ValidateAssignment(Assignment.LeftSide,Assignment.RightSide))
                {
                    Dialog.Question = dnI18n.Properties.Resources._t0006_aenderungen_durchfuehren;
                    if (DialogResult == true)
                    {
                        //convert data set here
                        DataTable changedData = null;
                        // With no rows on the right, an empty table with the schema of a left row
                        // is saved. changedData stays null if the left side is empty too.
                        if (Assignment.RightSide.Count() == 0)
                        {
                            //if nothing has been assigned, an empty copy of the table is created
                            changedData = Assignment.LeftSide.FirstOrDefault()?.Table.Clone();
                        }
                        else
                        {
                            // Only the right-side rows are written, so the save receives the full
                            // set of assigned rows rather than a difference.
                            changedData = Assignment.RightSide.CopyToDataTable();
                        }

                        //save it
                        DDretBool result = FreeSelect.fSpeichern("#UPDATE#", changedData);
                        // Relies on DDretBool converting to bool; on failure the message is shown,
                        // the exception is logged, and the base confirm is skipped.
                        if (!result)
                        {
                            Dialog.Warning = result.ecMessage;
                            Logger<BaseAssignmentsViewModel>.Error(result.eExeption);
                            return;
                        }
                    }
                    else
                    {
                        //user denied changes
                        return;
                    }
                }
                else
                {
                    //invalid
                    return;
                }
            }

            base.ConfirmCommand_Execute(parameter);
        }

        /// <summary>
        /// Prompts only while changes exist and no discard was agreed. A no returns false, which
        /// blocks the cancel command; a yes is remembered in _hasCanceled.
        /// </summary>
        protected bool CanExecuteCancelCommand_Execute(object parameter)
        {
            bool result = true;
            if (!_hasCanceled && HasAssignmentChanged)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;
                result = DialogResult == true;
                _hasCanceled = result;
            }
            return result;
        }

        /// <summary>
        /// Reloads from the source once the user agrees to drop changes. The view gets the new
        /// Assignment because SetAssignmentData replaces the object instead of refilling it.
        /// </summary>
        protected override void RefreshCommand_Execute(object parameter)
        {
            if (HasAssignmentChanged)
            {
                Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;
                if (DialogResult == false)
                {
                    // NO-Click
                    return;
                }
            }

            SetAssignmentData();
            (ContentView as CaptionAssignmentView).Assignment = Assignment;
            TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Refreshed);
        }

        /// <summary>
        /// Runs the default select with the current search terms and rebuilds Assignment. Each row
        /// goes right when RightSideValueExpression is true and left otherwise; for example, with
        /// the predicate kheonummer &gt; 0, a row with 5 goes right and a row with 0 goes left. On
        /// zero rows or a failed select, a message is shown and neither the sides nor the snapshot
        /// are assigned.
        /// </summary>
        private void SetAssignmentData(bool setIsSilentOnInvalidData = false)
        {
            ExeStart.AppZeitmessung.Start("LoadTable.DDRV", "SetAssignmentData");
            DDretDataTable result = FreeSelect.fSelect("#DEFAULT#", FreeSelect.ecSuchbegriffe);
            ExeStart.AppZeitmessung.Stop("LoadTable.DDRV", "SetAssignmentData");

            Assignment = new AssignmentModel<DataRow>()
            {
                LeftSideCaption = LeftSideCaption,
                RightSideCaption = RightSideCaption,
                DisplayFormatter = DisplayFormatter,
            };

            if (result.elOk)
            {
                if (result.enCount > 0)
                {
                    ObservableCollection<DataRow> leftSideItems = new ObservableCollection<DataRow>();
                    ObservableCollection<DataRow> rightSideItems = new ObservableCollection<DataRow>();

                    foreach (DataRow dataRow in result.fGetDataTable().AsEnumerable())
                    {
                        if (RightSideValueExpression(dataRow))
                        {
                            rightSideItems.Add(dataRow);
                            continue;
                        }

                        leftSideItems.Add(dataRow);
                    }
                    _originalLeftSideList = new ObservableCollection<DataRow>(leftSideItems.ToList());
                    Assignment.LeftSide = leftSideItems;
                    Assignment.RightSide = rightSideItems;
                }
                else
                {
                    DialogService.Show(null, dnI18n.Properties.Resources._t0094_keine_daten_vorhanden);
                    IsSilent = setIsSilentOnInvalidData;
                }
            }
            else
            {
                IsSilent = setIsSilentOnInvalidData;
                DialogService.Show(null, result.ecMessage, DialogTypeCode.Warning);
            }
        }


        /// <summary>
        /// Hook for derived classes, called only when the assignment changed and before the save
        /// prompt; returning false stops the confirm.
        /// </summary>
        protected virtual bool ValidateAssignment(IEnumerable<DataRow> leftSide, IEnumerable<DataRow> rightSide)
        {
            return true;
        }
    }
}
