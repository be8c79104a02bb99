/*
 * Backs a free-form window that maintains printer groups, users and the group assigned to each
 * user, and starts a print form for a user or a group. Init sets up the window, asks how the
 * exclusive view is to be opened, and postpones building the Veprintgr content until the table has
 * loaded. Button commands arrive as strings in ButtonCommand_Execute and are routed by prefix or
 * exact value to the add, rename, assign, delete and print methods. Those methods check existence
 * or ask for confirmation, call FreeSelect to save or delete, mirror a success into the view and
 * log a failure. Most paths that reach FreeSelect then end in RelockVeprint.
 */
using dnView.Services;
using dnView.Views;
using dnView.Views.Contents;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Every handler casts ContentView to Veprintgr, so each one depends on AssignmentValues having
    /// built that view.
    /// </summary>
    internal sealed class VeprintgrViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// InitWindow must run first, because AskExclusiveMode reads Window.Title and the
        /// TableModel is keyed by Window.Id. The rest of the setup waits for the table to load.
        /// </summary>
        public override void Init(object parameter)
        {
            InitWindow();
            AskExclusiveMode();
            AfterTableIsLoaded = new Action(() =>
            {
                InitUserMode();
                // UseNoDataClass is set only by AskExclusiveMode. When it is set, no ContentView
                // is built and closing is enabled instead.
                if (UseNoDataClass)
                {
                    Window.CanClose = true;
                }
                else
                {
                    AssignmentValues();
                }
            });
        }

        private void AssignmentValues()
        {
            // Veprint receives the loaded table, or a new empty DataTable when the DataView is
            // null, so the view never gets a null table.
            ContentView = new Veprintgr
            {
                Veprint = Table.DataView is null ? new System.Data.DataTable() : Table.DataView.Table,
                Controls = GetControls(),
                Buttons = GetButtons(),
                ButtonCommand = ButtonCommand
            };
        }

        /// <summary>
        /// Dispatch order matters only for the prefix tests. For example, "drucken_b" and "drucken"
        /// both reach Print, while "zuordnen" and "zuordnenloeschen" need exact matches.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            string command = parameter as string;
            if (!(command is null))
            {
                // "ok_1" adds a user. Any other "ok…" command, which here is the ok_2 control,
                // goes to ChangeGroup.
                if (command.StartsWith("ok"))
                {
                    #region "Gruppe", "Benutzer"
                    if (command == "ok_1") AddNewUser(command);
                    else                   ChangeGroup();
                    #endregion "Gruppe", "Benutzer"
                }
                else if  (command.StartsWith("drucken"))
                {
                    Print(command);
                }
                else if (command.StartsWith("loeschen"))
                {
                    // Only the exact "loeschen" deletes a group. "loeschen_b", or any other
                    // command starting with "loeschen", deletes the selected user.
                    if (command == "loeschen") DeleteGroup();
                    else                       DeleteUser();
                }
                else if  (command == "zuordnenloeschen")
                {
                    // The command string itself is passed on as the FreeSelect operation key.
                    DeleteAssignedGroupFromUser(command);
                }
                else if (command == "zuordnen")
                {
                    AssignGroupToUser(command);
                }
            }
            else
            {
                // Only null or non-string parameters reach the base handler. Non-null strings that
                // match no branch, such as "neu", "neu_b", "aendern", "abrechen_1" or
                // "abrechen_2", do nothing here.
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// "drucken_b" prints for the selected user and every other command prints for the selected
        /// group. A blank or null selection does nothing.
        /// </summary>
        private void Print(string command)
        {
            if (command == "drucken_b") // Benutzer
            {
                string user = (ContentView as Veprintgr).SelectedUser();
                if (!(user is null) && !string.IsNullOrWhiteSpace(user))
                {
                    // FreeSelect.fAbbrechen runs before the print form is handed over, and
                    // RelockVeprint takes the lock again afterwards.
                    FreeSelect.fAbbrechen();
                    bool chooseGroupedUser = false;
                    string userOrGroupOfUser = user;
                    string UserGroup = (ContentView as Veprintgr).UserGroup();
                    if (!(UserGroup is null) && !string.IsNullOrWhiteSpace(UserGroup))
                    {
                        // If the user has a group, the group replaces the user name and the flag
                        // becomes ".t.". For example, user "U1" in group "G1" yields "form:
                        // veprint .t., G1", and without a group it yields "form: veprint .f., U1".
                        userOrGroupOfUser = UserGroup;
                        chooseGroupedUser = true;
                    }
                    WindowService.SetFocusToFoxPro();
                    base.ButtonCommand_Execute("form: veprint " + (chooseGroupedUser ? ".t." : ".f.") + ", " + userOrGroupOfUser.Trim());
                    RelockVeprint();
                }
            }
            else // Gruppe
            {
                string group = (ContentView as Veprintgr).SelectedGroup();
                if (!(group is null) && !string.IsNullOrWhiteSpace(group))
                {
                    FreeSelect.fAbbrechen();
                    WindowService.SetFocusToFoxPro();
                    // Group printing always sends ".f." with the trimmed group name.
                    base.ButtonCommand_Execute($@"form: veprint .f., {group.Trim()}");
                    RelockVeprint();
                }
            }
        }

        #region "Gruppe", "Benutzer"
        /// <summary>
        /// The group input either creates a new group or renames the selected one. FreeSelect
        /// results are read as three outcomes: true, false with an empty ecMessage, or false with a
        /// message, which is treated as an error.
        /// </summary>
        private void ChangeGroup()
        {
            string group = (ContentView as Veprintgr).AssignedGroup() as string;
            if (!(group is null) && !string.IsNullOrWhiteSpace(group))
            {
                pelveRel.DDretBool result;
                if ((ContentView as Veprintgr).IsNewGroup())
                {
                    // For a new name, "GroupExists" is called with "True". A true result means the
                    // name is taken, and an empty-message false means it is free to create with
                    // "NEW".
                    result = FreeSelect.fSpeichern("GroupExists", group, true.ToString());
                    if (!result)
                    {
                        if (string.IsNullOrWhiteSpace(result.ecMessage))
                        {
                            result = FreeSelect.fSpeichern("NEW", group);
                            Group_Save_ErrorCheck(result, group);
                        }
                        else
                        {
                            LogException(result);
                            RelockVeprint();
                        }
                    }
                    else
                    {
                        #region "Gruppe ist bereits vorhanden."
                        // On a duplicate name, a warning is shown, the group inputs are reset
                        // through SetDisablingStateOnGroupInputs(false, false) and the lock is
                        // retaken, with nothing saved.
                        Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden;
                        (ContentView as Veprintgr).SetDisablingStateOnGroupInputs(false, false);
                        RelockVeprint();
                        #endregion "Gruppe ist bereits vorhanden."
                    }
                }
                else
                {
                    // Rename path. Nothing happens, not even a relock, when no group is selected
                    // or the new name equals the old one.
                    string oldGroup = (ContentView as Veprintgr).SelectedGroup();
                    if (!(oldGroup is null) && oldGroup != group)
                    {
                        // The old group is checked with "False". A true result leads to the
                        // question of whether references to the old group should be changed.
                        result = FreeSelect.fSpeichern("GroupExists", oldGroup, false.ToString());
                        bool okUpdate = false;
                        if (result)
                        {
                            Dialog.Question =  dnI18n.Properties.Resources._t0677_eintrag_wird_verwendet_referenzen_aendern;
                            if (DialogResult == true)
                            {

                                // UPDATE_Assignedkey moves references from oldGroup to group.
                                // okUpdate copies elOk, so the rename itself runs only if this
                                // step succeeded.
                                result = FreeSelect.fSpeichern("UPDATE_Assignedkey", group, oldGroup);
                                okUpdate = result.elOk;
                                if (result)
                                {
                                    // hier müssen die combobox für die user eingabefelder aktualisiert werden...
                                    (ContentView as Veprintgr).UpdateUserList(group);
                                }
                                else
                                {
                                    LogException(result);
                                }
                                RelockVeprint();
                            }
                            else
                            {
                                (ContentView as Veprintgr).SetDisablingStateOnGroupInputs(true, false);
                                // Declining the question leaves okUpdate false, so the group is
                                // not renamed.
                                RelockVeprint();
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(result.ecMessage))
                            {
                                // A false result with no message lets the rename go ahead without
                                // touching references.
                                okUpdate = true;
                            }
                            else
                            {
                                // On an error, okUpdate takes elOk from the failed result and the
                                // error is logged.
                                okUpdate = result.elOk;
                                LogException(result);
                                RelockVeprint();
                            }
                        }
                        if (okUpdate)
                        {
                            // "UPDATE" renames the group itself. Group_Save_ErrorCheck then
                            // relocks again, so a path through UPDATE_Assignedkey calls
                            // RelockVeprint twice.
                            result = FreeSelect.fSpeichern("UPDATE", group, oldGroup);
                            Group_Save_ErrorCheck(result, group);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the lock again with fAbbrechen("Lock"). If that fails, its message is shown as a
        /// warning and the window is allowed to close.
        /// </summary>
        private void RelockVeprint()
        {
            pelveRel.DDretBool res = FreeSelect.fAbbrechen("Lock");
            if (!res)
            {
                Dialog.Warning = res.ecMessage;
                Window.CanClose = true;
            }
        }

        /// <summary>
        /// On success, group is added to the view's group list, which happens after a rename as
        /// well as after "NEW". On failure, the result is logged. Either way the lock is retaken.
        /// </summary>
        private void Group_Save_ErrorCheck(pelveRel.DDretBool saveOk, string group)
        {
            if (saveOk)
            {
                (ContentView as Veprintgr).AddGroup(group);
            }
            else
            {
                LogException(saveOk);
            }
            RelockVeprint();
        }
        #endregion "Gruppe", "Benutzer"

        /// <summary>
        /// Reads the user input, not the selection. The caller's command ("ok_1") also serves as
        /// the FreeSelect save key.
        /// </summary>
        private void AddNewUser(string command)
        {
            string user = (ContentView as Veprintgr).AssignedUser() as string;
            if (!(user is null) && !string.IsNullOrWhiteSpace(user))
            {
                pelveRel.DDretBool result = FreeSelect.fSpeichern("UserExists", user);
                // A false result with an empty message means the user does not exist. A false
                // result with a message is an error; it is logged and relocked, and no save follows.
                if (!result)
                {
                    if (string.IsNullOrWhiteSpace(result.ecMessage))
                    {
                        result = FreeSelect.fSpeichern(command, user);
                        if (result)
                        {
                            (ContentView as Veprintgr).AddUser(user);
                        }
                        else
                        {
                            LogException(result);
                        }
                        RelockVeprint();
                    }
                    else
                    {
                        LogException(result);
                        RelockVeprint();
                    }
                }
                else
                {
                    #region "Benutzer ist bereits vorhanden."
                    // On a duplicate user, a warning is shown,
                    // SetDisablingStateOnUserInputs(false) is called and the lock is retaken, with
                    // nothing saved.
                    Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden;
                    (ContentView as Veprintgr).SetDisablingStateOnUserInputs(false);
                    RelockVeprint();
                    #endregion "Benutzer ist bereits vorhanden."
                }
            }
        }

        /// <summary>
        /// Runs only when both a user is selected and that user currently has a group. Otherwise no
        /// FreeSelect call and no relock happen.
        /// </summary>
        private void DeleteAssignedGroupFromUser(string command)
        {
            string user = (ContentView as Veprintgr).SelectedUser();
            if (!(user is null) && !string.IsNullOrWhiteSpace(user))
            {
                string userGroup = (ContentView as Veprintgr).UserGroup();
                if (!(userGroup is null) && !string.IsNullOrWhiteSpace(userGroup))
                {
                    // Only the user name is sent; the group to remove is not passed.
                    pelveRel.DDretBool result = FreeSelect.fDelete(command, user);
                    if (result)
                    {
                        (ContentView as Veprintgr).DeleteGroupFromUser();
                    }
                    else
                    {
                        LogException(result);
                    }
                    RelockVeprint();
                }
            }
        }

        /// <summary>
        /// Both a selected group and a selected user are required. FreeSelect receives the user
        /// first and the group second.
        /// </summary>
        private void AssignGroupToUser(string command)
        {
            string group = (ContentView as Veprintgr).SelectedGroup();
            if (!(group is null) && !string.IsNullOrWhiteSpace(group))
            {
                string user = (ContentView as Veprintgr).SelectedUser();
                if (!(user is null) && !string.IsNullOrWhiteSpace(user))
                {
                    // On success, the view shows group as the selected user's assignment.
                    pelveRel.DDretBool result = FreeSelect.fSpeichern(command, user, group);
                    if (result)
                    {
                        (ContentView as Veprintgr).AssignGroupToUser(group);
                    }
                    else
                    {
                        LogException(result);
                    }
                    RelockVeprint();
                }
            }
        }

        /// <summary>
        /// The user is deleted only after the confirmation dialog returns true. Cancelling skips
        /// both the delete and the relock.
        /// </summary>
        private void DeleteUser()
        {
            string user = (ContentView as Veprintgr).SelectedUser();
            if (!(user is null) && !string.IsNullOrWhiteSpace(user))
            {
                Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;
                if (DialogResult == true)
                {
                    // "USR" selects user deletion.
                    pelveRel.DDretBool result = FreeSelect.fDelete("USR", user);
                    if (result)
                    {
                        (ContentView as Veprintgr).DeleteItem();
                    }
                    else
                    {
                        LogException(result);
                    }
                    RelockVeprint();
                }
            }
        }

        /// <summary>
        /// A group still assigned to any user is refused with a warning, before any confirmation or
        /// FreeSelect call and without a relock.
        /// </summary>
        private void DeleteGroup()
        {
            string group = (ContentView as Veprintgr).SelectedGroup();
            if (!(group is null) && !string.IsNullOrWhiteSpace(group))
            {
                // The in-use check is answered by the view, not by FreeSelect.
                if ((ContentView as Veprintgr).UserIsAssigned(group))
                {
                    Dialog.Warning = dnI18n.Properties.Resources._t0053_loeschen_nicht_moeglich_eintrag_wird_verwendet;
                }
                else
                {
                    Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;
                    if (DialogResult == true)
                    {
                        // "GRP" selects group deletion. DeleteItem(true, group) removes the group
                        // from the view's group side.
                        pelveRel.DDretBool result = FreeSelect.fDelete("GRP", group);
                        if (result)
                        {
                            (ContentView as Veprintgr).DeleteItem(true, group);
                        }
                        else
                        {
                            LogException(result);
                        }
                        RelockVeprint();
                    }
                }
            }
        }

        /// <summary>
        /// Called after the table loads. Refresh and both affirm and confirm actions are switched
        /// off, leaving only quit.
        /// </summary>
        private void InitUserMode()
        {
            Window.CanRefresh = false;
            User.CanAffirm = false;
            User.CanConfirm = false;
            User.CanQuit = true;
        }

        private void InitWindow()
        {
            Window.ViewType = ViewTypeCode.freeform;
            Window.Id = "veprintgr";
            Window.Title = dnI18n.Properties.Resources._twtprintgr;
            Window.IsRightContentVisible = false;
            Window.IsModeIconVisible = false;
            Window.IsSettingsMenuItemVisible = false;
            // Window.Id must be assigned before this line because the TableModel is created from
            // it.
            Table = new TableModel(Window.Id, "");
        }

        /// <summary>
        /// The answer is a flags value, so IsExclusive is tested with HasFlag rather than equality.
        /// </summary>
        private void AskExclusiveMode()
        {
            DialogService.ExclusiveMode result = DialogService.AskReadModeOnExclusivViewOpen(Window.Title);
            if (result.HasFlag(DialogService.ExclusiveMode.IsExclusive))
            {
                UseNoDataClass = true;
            }
        }

        /// <summary>
        /// FreeSelect.fAbbrechen runs before the base cancel handling.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            FreeSelect.fAbbrechen();
            base.CancelCommand_Execute(parameter);
        }

        /// <summary>
        /// Ten entries: nine buttons and one separator. The last argument of each button is the
        /// command sent to ButtonCommand_Execute. "neu" and "loeschen" pass
        /// ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk where the other entries pass true.
        /// </summary>
        private List<ControlModel> GetButtons() => new List<ControlModel>
        {
            new ControlModel("druck",      ControlTypeCode.button,    dnI18n.Properties.Resources._tpbdrucker, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "drucken_b"),
            new ControlModel("neu",        ControlTypeCode.button,    dnI18n.Properties.Resources._tpbneu,     "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk, "", null, "neu_b"),
            new ControlModel("loeschen",   ControlTypeCode.button,    dnI18n.Properties.Resources._tpbloeschen,"", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk, "", null, "loeschen_b"),
            new ControlModel("zuordnen",   ControlTypeCode.button,    dnI18n.Properties.Resources._tpbzuordnen,"", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "zuordnen"),
            new ControlModel("zuordnenloeschen",   ControlTypeCode.button,    dnI18n.Properties.Resources._tpbzuloeschen,"", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "zuordnenloeschen"),
            new ControlModel("separator",   ControlTypeCode.separator, null,                            "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null),
            new ControlModel("druck_2",    ControlTypeCode.button,    dnI18n.Properties.Resources._tpbdrucker, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "drucken"),
            new ControlModel("aendern",    ControlTypeCode.button,    dnI18n.Properties.Resources._tpbaendern, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "aendern"),
            new ControlModel("neu_2",      ControlTypeCode.button,    dnI18n.Properties.Resources._tpbneu,     "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "neu"),
            new ControlModel("loeschen_2", ControlTypeCode.button,    dnI18n.Properties.Resources._tpbloeschen,"", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "loeschen")
        };

        #region >>> Controls
        /// <summary>
        /// Seven controls, all starting disabled. The first three show only when
        /// ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk is true.
        /// </summary>
        private List<VEControlModel> GetControls()
        {
            List<VEControlModel> controls = new List<VEControlModel>();
            // Gruppen
            controls.Add(new VEControlModel(controlType: ControlTypeCode.comboBox,  controlSize: ControlSizeCode.M, header: dnI18n.Properties.Resources._tsg_519) { Name = "vpwsname", InputMask = new string('C', 10), IsDisabled = true, IsVisible = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk });
            // "ok_1" is dispatched to AddNewUser by ButtonCommand_Execute.
            controls.Add(new VEControlModel(controlType: ControlTypeCode.button,    controlSize: ControlSizeCode.S, header: dnI18n.Properties.Resources._tpbok,   contentCommand: "ok_1")     { Name = "ok_1",     IsDisabled = true, IsVisible = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk });
            // "abrechen_1" matches no branch in ButtonCommand_Execute, so it does nothing here.
            controls.Add(new VEControlModel(controlType: ControlTypeCode.button,    controlSize: ControlSizeCode.S, header: dnI18n.Properties.Resources._tpbabr, contentCommand: "abrechen_1")  { Name = "abrechen_1", IsDisabled = true, IsVisible = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk });
            // Benutzer & zugeordnete Gruppe
            controls.Add(new VEControlModel(controlType: ControlTypeCode.separator, controlSize: ControlSizeCode.S));
            // This second combo box always shows, unlike the first.
            controls.Add(new VEControlModel(controlType: ControlTypeCode.comboBox,  controlSize: ControlSizeCode.M, header: dnI18n.Properties.Resources._tsg_438) { Name = "vpwsname", InputMask = new string('C', 10), IsDisabled = true });
            // "ok_2" falls into the non-"ok_1" branch and so reaches ChangeGroup.
            controls.Add(new VEControlModel(controlType: ControlTypeCode.button,    controlSize: ControlSizeCode.S, header: dnI18n.Properties.Resources._tpbok,   contentCommand: "ok_2")     { Name = "ok_2", IsDisabled = true });
            // Like "abrechen_1", "abrechen_2" is not handled by ButtonCommand_Execute.
            controls.Add(new VEControlModel(controlType: ControlTypeCode.button,    controlSize: ControlSizeCode.S, header: dnI18n.Properties.Resources._tpbabr, contentCommand: "abrechen_2")  { Name = "abrechen_2", IsDisabled = true });
            return controls;
        }
        #endregion
    }
}
