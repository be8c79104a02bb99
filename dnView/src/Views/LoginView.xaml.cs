using dnView.ViewModels.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views
{
    public partial class LoginView : UserControl
    {
        /// <summary>
        /// The constructor only loads the XAML.
        /// </summary>
        public LoginView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A PasswordBox offers its password to no binding, so each change is handed to the view
        /// model's Password here.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is LoginViewModel loginViewModel)
                loginViewModel.Password = PasswordBox.Password;
        }
    }
}
