/*
 * WPF user control code-behind whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace dnView.Views
{
    public partial class HelpDeskView : UserControl
    {
        public HelpDeskView()
        {
            InitializeComponent();
        }
    }
}
