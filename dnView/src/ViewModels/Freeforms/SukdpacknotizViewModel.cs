/*
 * Shows a fixed-size single-entry form with a numeric field "bea", prefilled from
 * ExeStart.DDwsglob._wsglobbnummer, and a multi-line "notiz" field, plus one footer push button.
 * Pressing that button checks both fields. If both are valid, it joins them into SelectedValue and
 * lets the window close with DialogResult true. Every other button command goes to the base class.
 * After the table loads, cancelling is the only one of the listed user actions left enabled.
 */
using solvaFen.Models;
using System;
using System.Collections.Generic;

using solvaFen.Enums;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    class SukdpacknotizViewModel: BaseFreeFormViewModel
    {
        /// <summary>
        /// Tag carried by the footer button; ButtonCommand_Execute compares the incoming parameter
        /// with it, so both places must use this same constant.
        /// </summary>
        private const string _btnSperrenCommand = "#btnSperren#";

        public override void Init(object parameter)
        {
            Window = new WindowModel("Sukdpacknotiz", dnI18n.Properties.Resources._twtbexknt + " " + dnI18n.Properties.Resources._tsg_3847)
            {
                ViewType = ViewTypeCode.ActiveSingleEntry,
                IsHeaderVisible = false,
                IsLeftContentVisible = false,
                IsResizable = false
            };
            UseNoDataClass = true;
            Table = new TableModel(Window.Id, "");

            ViewControls = new List<ControlModel>()
            {
                new ControlModel("bea", ControlTypeCode.NumericBox, dnI18n.Properties.Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kobea", false, null, true, "", null, null, true, false, 0, ExeStart.DDwsglob._wsglobbnummer),
                new ControlModel("notiz", ControlTypeCode.TextBoxMultiLine, dnI18n.Properties.Resources._tsg_3849),
            };


            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("btnSperren", ControlTypeCode.PushButton, dnI18n.Properties.Resources._tpbsperr, command: _btnSperrenCommand)
            };

            // Runs after loading, so the form offers no new, select, copy, delete, export, design,
            // filter or confirm actions; the user can only fill the fields, press the button or
            // cancel.
            AfterTableIsLoaded += () =>
            {
                User.CanCancel = true;
                User.CanNew = false;
                User.CanSelect = false;
                User.CanCopy = false;
                User.CanDelete = false;
                User.CanExport = false;
                User.CanDesign = false;
                User.CanFilter = false;
                User.CanConfirm = false;
            };

        }


        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string cmd && cmd == _btnSperrenCommand)
            {
                // Zero counts as a missing value: the invalid-input message is shown with the
                // field's caption, focus moves to the field, and the window is not allowed to
                // close.
                if (CurrentRow.Field<int>("bea") == 0)
                {
                    var control = GetControl("bea");

                    Dialog.Message = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + Environment.NewLine + control.Caption;
                    control.IsFocused = true;

                }
                else if (string.IsNullOrWhiteSpace(CurrentRow.Field<string>("notiz")))
                {
                    var control = GetControl("notiz");

                    Dialog.Message = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + Environment.NewLine + control.Caption;
                    control.IsFocused = true;
                }
                else
                {
                    // Example: bea 42 and notiz "check seal" give "42:check seal"; an int never
                    // contains a colon, so the first colon marks where the note begins.
                    SelectedValue = CurrentRow.Field<int>("bea").ToString()+":"+CurrentRow.Field<string>("notiz");
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }

            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }
    }
}
