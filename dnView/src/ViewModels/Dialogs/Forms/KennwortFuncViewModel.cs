/*
 * Shows a modal user-name and password dialog and checks the input against an IDDkennwortfunc
 * object for a given permission. The constructor builds two edit controls, runs the base Init, and
 * replaces the footer with a single OK button that sends VALIDATE. The internal Init hands the
 * permission data to the checker and lists the caller's hints in the header. StartRequest then
 * shows the window and returns whether the password was accepted. Both Return and the OK button go
 * through ButtonCommand_Execute, which sets DialogResult only on success.
 */
using pelveRel;
using pelveRel.DDFactory;
using priteTor.Enum;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace dnView.ViewModels.Dialogs.Forms
{
    internal sealed class KennwortFuncViewModel : BaseInputViewModel<DDretBool>
    {
        #region fields

        /// <summary>
        /// Shared by the OK button and the Return key, so both trigger the same check.
        /// </summary>
        private const string _validateCommandParameter = "VALIDATE";

        private readonly IDDkennwortfunc _DDkennwortFunc;

        #endregion

        #region ctor

        internal KennwortFuncViewModel()
        {
            ViewControls = new List<ControlModel>()
            {
                //Benutzername
                new ControlModel("tBenutzer", ControlTypeCode.Edit, dnI18n.Properties.Resources._tsg_519),

                //Kennwort
                new ControlModel("tKennwort", ControlTypeCode.EditRaw, $"{dnI18n.Properties.Resources._tsg_522}/{dnI18n.Properties.Resources._tsg_284}"),
            };

            // The base Init builds CurrentRow from ViewControls, so the controls must exist first,
            // and the input mask below can only be set afterwards.
            Init(dnI18n.Properties.Resources._twtkennwortfunc);

            (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef)["tbenutzer"].ecInputMask =
                $">{new string('C', 10)}";

            // Replaces the footer list that the base Init filled, dropping its default accept
            // button.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("tOk", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbok, commandValue: _validateCommandParameter)
            };

            _DDkennwortFunc = DDFactoryBf.CreateKennwortfuncClass();
        }

        #endregion

        #region internal members

        /// <summary>
        /// Prepares the dialog to request an admin-password
        /// </summary>
        /// <param name="nBerechtiung">the berechtigung</param>
        /// <param name="cHinweis1">messages for the caller</param>
        /// <param name="cHinweis2">messages for the caller</param>
        /// <param name="npfkdnummer">depends on the berechtigung</param>
        /// <param name="cpfBelTyp">depends on the berechtigung</param>
        /// <param name="npfbelnr">depends on the berechtigung</param>
        /// <param name="npfidnr">depends on the berechtigung</param>
        /// <param name="npfposnr">depends on the berechtigung</param>
        /// <param name="npfprotnr">depends on the berechtigung</param>
        /// <param name="cpfval1">depends on the berechtigung</param>
        /// <param name="cpfval2">depends on the berechtigung</param>
        internal void Init(int nBerechtiung, string cHinweis1, string cHinweis2,
            int npfkdnummer, string cpfBelTyp, int npfbelnr, int npfidnr, int npfposnr, int npfprotnr, object cpfval1, object cpfval2)
        {
            // Hands the permission and its context values to the checker that ValidateInput uses
            // later.
            _DDkennwortFunc.InitKennwortFunc(nBerechtiung, npfkdnummer, cpfBelTyp, npfbelnr
                , npfidnr, npfposnr, npfprotnr, cpfval1, cpfval2);

            //Add informations to the caller to the input dialog
            HeaderInfoBox = new InfoModelList();
            // Each hint is shown only when it has text; a line break follows the first hint.
            if (!string.IsNullOrWhiteSpace(cHinweis1))
            {
                HeaderInfoBox.Add(cHinweis1);
                HeaderInfoBox.Add(InfoModel.NewLine);
            }
            if (!string.IsNullOrWhiteSpace(cHinweis2))
            {
                HeaderInfoBox.Add(cHinweis2);
            }
        }

        #endregion

        #region protected members

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string commandParameter)
            {
                if (commandParameter == _validateCommandParameter)
                {
                    // Commits the row's pending edits before the user name and password are read
                    // from it.
                    CurrentRow.Table.AcceptChanges();
                    Kennwortfunc_Message message
                        = _DDkennwortFunc.ValidateInput(CurrentRow.GetString("tBenutzer"),
                        CurrentRow.GetString("tKennwort"));

                    // Only PasswordOk sets DialogResult. The other three cases show a message, and
                    // any other value leaves the dialog unchanged.
                    switch (message)
                    {
                        case Kennwortfunc_Message.NoBerechtigung:
                            Dialog.Message = dnI18n.Properties.Resources._t0181_keine_berechtigung_fuer_funktion;
                            break;
                        case Kennwortfunc_Message.WrongPassword:
                            Dialog.Message = dnI18n.Properties.Resources._t0508_kennwort_ungueltig;
                            break;
                        case Kennwortfunc_Message.NoUsernameFound:
                            Dialog.Message = dnI18n.Properties.Resources._t0512_benutzer_ungueltig;
                            break;
                        case Kennwortfunc_Message.PasswordOk:
                            DialogResult = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Return runs the same check as the OK button; every other key goes to the base handling.
        /// </summary>
        protected override void KeyCommand_Execute(object parameter)
        {
            var keyGesture = (KeyGesture)parameter;
            Key key = keyGesture.Key;

            switch (key)
            {
                case Key.Return:
                    ButtonCommand_Execute(_validateCommandParameter);
                    break;

                default:
                    base.KeyCommand_Execute(parameter);
                    break;
            }
        }

        #endregion

        #region internal members

        /// <summary>
        /// Blocks until the window closes, then stores the outcome as a DDretBool with an empty
        /// message. A null DialogResult counts as false.
        /// </summary>
        internal bool StartRequest()
        {
            WindowView dialog = new WindowView
            {
                Owner = WindowService.CurrentActivatedWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                AlertWhenClosing = false,
                DataContext = this
            };

            dialog.ShowDialog();
            SelectedValue = new DDretBool(DialogResult.GetValueOrDefault(), string.Empty);
            return DialogResult.GetValueOrDefault();
        }

        #endregion

    }
}
