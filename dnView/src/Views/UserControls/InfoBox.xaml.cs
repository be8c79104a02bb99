/*
 * Holds an InfoModelList as a dependency property so that it can be set or bound; otherwise the
 * code-behind only loads its markup.
 */
using solvaFen.Models;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for InfoBox.xaml
    /// </summary>
    public partial class InfoBox : UserControl
    {
        public InfoModelList InfoList
        {
            // A direct cast, so an unset list reads as null.
            get => (InfoModelList)GetValue(InfoListProperty);
            set => SetValue(InfoListProperty, value);
        }
        public InfoBox()
        {
            InitializeComponent();
        }
        public static DependencyProperty InfoListProperty =
            DependencyProperty.Register("InfoList", typeof(InfoModelList), typeof(InfoBox));
    }
}
