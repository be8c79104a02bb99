/*
 * Loads the icon resource dictionary from the application's Icons.xaml component on first access,
 * and every later read hands out that same cached instance.
 */
using fenvoBex;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using System;
using System.Data.Common;
using System.Windows;

namespace dnView.Services
{
    internal static class IconResourceService
    {
        private static ResourceDictionary _sharedDictionary;
        internal static ResourceDictionary SharedDictionary
        {
            get
            {
                if (_sharedDictionary == null)
                {
                    var uri = new Uri("/dnView;component/Resources/Icons.xaml", UriKind.Relative);
                    // LoadComponent parses the XAML at this relative pack path; if it throws, the
                    // field stays null and the next read tries the load again.
                    _sharedDictionary = (ResourceDictionary)Application.LoadComponent(uri);
                }

                return _sharedDictionary;
            }
        }
    }
}
