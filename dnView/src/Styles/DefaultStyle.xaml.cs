/*
 * Loads this resource dictionary's XAML, with AppZeitmessung start and stop calls around the load.
 */
using ExeStart;
using System.Windows;

namespace dnView.Styles
{
    public partial class DefaultStyle : ResourceDictionary
    {
        public DefaultStyle()
        {
            AppZeitmessung.Start("TEST", "DefaultStyle");
            this.InitializeComponent();
            AppZeitmessung.Stop("TEST", "DefaultStyle");
        }
    }
}
