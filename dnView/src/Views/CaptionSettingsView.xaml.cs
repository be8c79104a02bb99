/*
 * Puts the resource keyed "Info" into a SettingsViewModel's Content once the view has loaded.
 */
using dnView.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views
{
    public partial class CaptionSettingsView : BaseCaptionContentView
    {
        public CaptionSettingsView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Any other DataContext, or none, leaves the view model untouched.
            if (GetValue(DataContextProperty) is SettingsViewModel settingsViewModel)
                settingsViewModel.Content = Resources["Info"];
        }
    }
}
