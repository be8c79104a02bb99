using System.Windows.Controls;

namespace dnView.Views
{
    public partial class LoginView : UserControl
    {
        /// <summary>
        /// The constructor only loads the XAML. The view holds no logic of its own.
        /// </summary>
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
