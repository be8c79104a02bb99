/*
 * Plain user control code-behind that only builds the visual tree declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views.Contents
{
    /// <summary>
    /// Interaction logic for BelimpprotContent.xaml
    /// </summary>
    public partial class BelimpprotContent : UserControl
    {
        public BelimpprotContent()
        {
            InitializeComponent();
        }
    }
}
