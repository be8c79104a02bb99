/*
 * Edits one employee record in a dialog-style free-form view. Init sets up the window and checks
 * admin rights through the "komenmitarbeiter" reader. If neither that check nor the read of the
 * employee row by id has failed, the row becomes CurrentRow. Init then declares the editable
 * controls and two buttons, and registers an AfterTableIsLoaded action that allows save and edit
 * only. The buttons pass marker strings that ButtonCommand_Execute turns into table views. Save
 * writes CurrentRow through the same free select, and cancel turns saving off before the base
 * cancel runs.
 */
using dnView.Services;

namespace dnView.ViewModels.Freeforms
{
    using System.Collections.Generic;
    using pelveRel;
    using pelveRel.DDFactory;
    using solvaFen.Enums;
    using solvaFen.Models;

    internal sealed class MenmitarbeiterViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Marker strings used as the buttons' command parameters and matched again in
        /// ButtonCommand_Execute.
        /// </summary>
        private const string AlterstaffelungCommand = "#ALTERSTAFFELUNG#";
        private const string ZusatzUrlaubsstaffelungCommand = "#ZUSATZURLBSTAFFEL#";

        /// <inheritdoc />
        /// <summary>
        /// Initialize a new ViewModel for the mitarbeiter view.
        /// </summary>
        /// <param name="parameter">That contains at least one integer which represents the employee id.</param>
        public override void Init(object parameter)
        {
            LastMajorUpdate = new System.DateTime(2021, 12, 13);

            Window.Id = "menmitarbeiter";
            Window.Title = "Mitarbeiter bearbeiten";
            Window.IsHeaderVisible = false;
            Window.ViewType = ViewTypeCode.Free;
            Window.IsRightContentVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;
            IsDialog = true;

            // The reader created for "komenmitarbeiter" must implement IMentionMitarbeiterRead.
            // Otherwise the `as` cast yields null and the call throws.
            DDretBool ddretIsAdmin = (DDFactoryRead.CreateRead("komenmitarbeiter") as IMentionMitarbeiterRead)
                .CheckIfCurrentUserIsAdmin();

            // A failed admin check makes the view silent and logs the result. The row read below
            // is then skipped, but the controls are still built.
            if (!ddretIsAdmin)
            {
                IsSilent = true;
                LogException(ddretIsAdmin);

            }

            // The first parameter value is the employee id and the second is an optional display
            // name. Without a name, id 17 gives the caption "Mitarbeiter Nr 17".
            int mitarbeiterId = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string mitarbeiter = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            if (!string.IsNullOrWhiteSpace(mitarbeiter))
            {
                Window.RightContentCaption = $"Mitarbeiter {mitarbeiter}";
            }
            else
            {
                Window.RightContentCaption = $"Mitarbeiter Nr {mitarbeiterId}";
            }

            FreeSelect = DDFactoryFree.Create("menmitarbeiter");
            UseNoDataClass = true;

            if (!IsSilent)
            {
                // Selects by id passed as a string. fGetTopOne takes the first row of the result.
                DDretDataTable ddretSicht = FreeSelect.fSelect(null, mitarbeiterId.ToString());

                if (ddretSicht.elOk)
                {
                    this.CurrentRow = ddretSicht.fGetTopOne();
                }
                else
                {
                    IsSilent = true;
                    LogException(ddretSicht);
                }
            }

            // The ten comboboxes share the same positional arguments. Only the first carries
            // "komearbprofil" at the position where the others pass an empty string. The button
            // carries its command marker where the comboboxes pass null.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("komemezapbez", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "komearbprofil", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemegebdatum", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemeeintrittdatum", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemeaustrittdatum", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemegueltigdatum", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemegleitzeituernahme", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemeistschwerbehindert", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komemeistraucher", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komenistadmin", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("komenmekommentar", ControlTypeCode.Combobox, null, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, null, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0),
                new ControlModel("BtnZusatzUrlaub", ControlTypeCode.Button, "Fixe Urlaubstage", "", null, false,
                    null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, ZusatzUrlaubsstaffelungCommand, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0)
            };

            // The footer button opens the age-scale table through AlterstaffelungCommand.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("BtnAlterstaffelungen", ControlTypeCode.Button, "Alterstaffelungen", "", null,
                    false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null,
                    true, "", null, AlterstaffelungCommand, true, false, 0, null, null, false, false, "",
                    default(ControlSizeCode), 0)
            };

            // Delegate.Combine appends this action to any handlers already registered, like +=, so
            // base-class actions still run. After loading, the user can save and edit but cannot
            // create or confirm.
            this.AfterTableIsLoaded = (System.Action) System.Delegate.Combine(this.AfterTableIsLoaded,
                new System.Action(() =>
                {
                    this.User.CanSave = true;
                    this.User.CanNew = false;
                    this.User.CanConfirm = false;
                    this.User.IsAllowedToEdit = true;
                }));
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Any string parameter is handled here: an unknown string does nothing and never
            // reaches the base. Only non-string parameters go to the base.
            if (parameter is string cmd)
            {
                if (cmd == AlterstaffelungCommand)
                {
                    ViewService.ShowTable("tabmeuralstaffel");
                }
                else if (cmd == ZusatzUrlaubsstaffelungCommand && CurrentRow != null)
                {
                    ViewService.ShowTable("tabkomenmeuralmitstaffel",
                        CurrentRow.GetString("komemebeanr"));
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }


        /// <summary>
        /// Implements the save command for the mitarbeiter view.
        /// </summary>
        /// <param name="parameter">a given parameter.</param>
        protected override void SaveCommand_Execute(object parameter)
        {
            // The row is saved with the "SPEICHERN" command. On success a message is shown; on
            // failure the result is only logged.
            DDretBool ddretSave = FreeSelect.fSpeichern("SPEICHERN", CurrentRow);

            if (ddretSave)
            {
                Dialog.Message = "Änderungen gespeichert!";
            }
            else
            {
                LogException(ddretSave);
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            // Saving is turned off before the base cancel runs, so the view can't save after a
            // cancel.
            User.CanSave = false;
            base.CancelCommand_Execute(parameter);
        }
    }
}
