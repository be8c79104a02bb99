/*
 * Drives a popup dialog that collects a like/dislike choice and free text about another form and
 * mails them. Init sets up the window, fills the choice list and adds a footer send button. When
 * Init is given a BaseViewModel, it records that parent's title and id and keeps a reference to
 * it. Pressing send builds a mail body from the chosen option and the parent name, can attach a
 * PNG of the parent window, sends the mail and then confirms the dialog. Other buttons fall
 * through to the base handling. Init must run before sending, because it fills UserCritismOptions.
 */
#region

using dnI18n.Properties;
using zaldeTra;
using zaldeTra.Mail;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;

#endregion

namespace dnView.ViewModels
{
    /// <summary>
    /// ViewModel für das Formular <see cref="FeedbackView" />
    /// </summary>
    internal sealed class FeedbackViewModel : BaseViewModel
    {
        #region public <Konstanten>

        public const string Name = "Feedback";

        #endregion

        #region private <Konstanten>

        /// <summary>
        /// Marker used as the footer button's data value; ButtonCommand_Execute compares incoming
        /// parameters against it to recognise the send button.
        /// </summary>
        private const string _sendenCommandName = "#senden#";

        private const string _feedbackMailAddress = "feedback@support.example";

        #endregion

        #region private <Variablen>

        private string _feedbackText = null;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Der Bezeichner der Mutter-Maske des Benutzerfeedbacks
        /// </summary>
        public string DependendFormName { get; set; }

        /// <summary>
        /// Die Liste der Benutzerkonfirmationsoptionen
        /// </summary>
        public IList<string> UserCritismOptions { get; set; }

        /// <summary>
        /// Der Index des ausgewählten <see cref="UserCritismOptions" /> Elements.
        /// </summary>
        public int SelectedUserCritismOptionIndex { get; set; }

        /// <summary>
        /// Bildschirmfoto der Mutter-Maske des Benutzerfeedbacks
        /// </summary>
        public bool TakeTargetWindowScreenshot { get; set; }

        /// <summary>
        /// Das Benutzerfeedback
        /// </summary>
        public string FeedbackText
        {
            get => _feedbackText;
            set
            {
                _feedbackText = value;
                // Raising the change notification keeps bound controls in step when the text is
                // set from code.
                OnPropertyChanged(nameof(FeedbackText));
            }
        }

        #endregion

        #region <ViewModelBase Methods>

        /// <summary>
        /// Wird für die Initialisierung des ViewModels benutzt
        /// </summary>
        /// <param name="parameter">Die Initialisierungsdaten</param>
        public override void Init(object parameter)
        {
            Window.Id = "00C1448B-CFC4-49EB-A96E-7CBDA430B143";
            Window.Title = Name;

            Window.IsHeaderVisible = false;
            Window.ViewType = ViewTypeCode.PopupView;
            Window.IsRightContentVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;
            Window.IsFooterVisible = true;

            IsDialog = true;

            // Order matters: SelectedUserCritismOptionIndex indexes this list, so index 0 picks
            // the first entry and 1 the second.
            UserCritismOptions = new List<string> { "Gefällt mir",
                "Gefällt mir nicht",
                Resources._tsg_236 };
            ContentView = new CaptionFeedbackView();
            User.CanCancel = true;

            Window.FooterControls = new List<ControlModel> {
                new ControlModel("BtnSenden", ControlTypeCode.BtnSuccess, "Senden", dataValue: _sendenCommandName)
            };

            // Muutter-Maske
            if (parameter is BaseViewModel viewModel)
            {
                // Example: a parent titled "Kunden" with Id "X" yields "Kunden (X)". Without a
                // BaseViewModel parameter, DependendFormName keeps its previous value and no
                // screenshot can be taken.
                DependendFormName = viewModel.Window.Title + " (" + viewModel.Window.Id + ")";
                _targetViewModel = viewModel;
            }

        }
        #endregion

        #region <Command Methods>

        /// <summary>
        /// Command für die Standard-Buttons 
        /// </summary>
        /// <param name="parameter">Der Name des Buttons dessen Command aufgerufen wurde</param>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if ((parameter is string stringValue) && (stringValue == _sendenCommandName))
            {
                var commentOption = UserCritismOptions[SelectedUserCritismOptionIndex];
                // Example: option "Gefällt mir" and parent "Kunden (X)" give "(Gefällt mir)
                // Feedback für die Maske Kunden (X)". This string goes to SendMail as its second
                // argument and the user's text as its third.
                var mailBody = "(" + commentOption + ") Feedback für die Maske " + DependendFormName;

                try
                {
                    // A screenshot is taken only when the user asked for one and Init received a
                    // parent; otherwise null is passed on.
                    var targetWindowScreenshot = TakeTargetWindowScreenshot && _targetViewModel != null
                                                     ? ViewService.EncodeWindowToPng(_targetViewModel)
                                                     : null;
                    MailService.SendMail(_feedbackMailAddress, mailBody, FeedbackText, targetWindowScreenshot);
                }
                catch (Exception exception)
                {
                    // A failure to capture or send is logged and shown as a dialog warning instead
                    // of propagating.
                    Logger<FeedbackViewModel>.Error(exception);
                    Dialog.Warning = exception.Message;
                }

                // This runs after the try block, so the dialog is confirmed whether or not the
                // mail was sent.
                ConfirmCommand_Execute(parameter);
            }
            else
            {
                // Standardverhalten für die Standard-Buttons durchführen
                base.ButtonCommand_Execute(parameter);
            }
        }

        #endregion

        #region private <Variablen>

        /// <summary>
        /// Set only in Init; it stays null when Init got no BaseViewModel.
        /// </summary>
        private BaseViewModel _targetViewModel = null;

        #endregion

    }
}
