/*
 * Login dialog whose user name and password bind straight through to User.Settings. Init replaces
 * User.Settings with a new object before the LoginView is set. Confirm closes the window only when
 * both values are filled in, and Cancel closes it without checks.
 */
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Views;
using System.Windows;

namespace dnView.ViewModels.Dialogs
{
    public class LoginViewModel : BaseViewModel
    {
        #region *** Properties ***

        public bool UserNameInputIsFocused { get; set; }
        /// <summary>
        /// Writes to the settings and raises a change only when the value differs.
        /// </summary>
        public string UserName
        {
            get { return User.Settings.WsUserName; }
            set
            {
                if ( User.Settings.WsUserName != value)
                {
                    User.Settings.WsUserName = value;
                    OnPropertyChanged(nameof(UserName));
                }
            }
        }
        public string Password
        {
            get { return User.Settings.WsUserPassword; }
            set
            {
                if ( User.Settings.WsUserPassword != value)
                {
                    User.Settings.WsUserPassword = value;
                    OnPropertyChanged(nameof(Password));
                }
            }
        }      
        public bool SavePassword { get; set; }
        public Visibility SavePasswordCheckBoxVisibility { get; set; }
        #endregion

        #region *** Methods ***

        public override void Init(object parameter)
        {
            Window.Id = "CD4C4E60-AF10-4FAB-B7F5-C7642E9574A7";
            UserNameInputIsFocused = true;
            SavePasswordCheckBoxVisibility = Visibility.Visible;
            Window.IsHeaderVisible = false;
            Window.IsFooterVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsResizable = false;
            Window.IsRightContentVisible = false;

            // A new settings object means the fields start from that model's values each time the
            // dialog opens.
            User.Settings = new UserSettingsModel();
            User.CanSave = true;
            Window.ViewType = ViewTypeCode.Dialog;
            IsDialog = true;
            ContentView = new LoginView();
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            Window.CanClose = true;
        }

        protected override void ConfirmCommand_Execute(object parameter)
        {
            // A null or empty name or password keeps the window open and sets a warning text on
            // the dialog instead.
            if (string.IsNullOrEmpty(User.Settings.WsUserName) || string.IsNullOrEmpty(User.Settings.WsUserPassword))
            {
                Dialog.Warning = "Bitte füllen sie alle Felder aus!";
            }
            else
            {
                Window.CanClose = true;
            }
        }

        #endregion
    }
}
