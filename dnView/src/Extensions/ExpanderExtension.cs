/*
 * Adds an attached HeaderTabIndex to an Expander and copies it onto the TabIndex of the template
 * part named "HeaderSite". The value is applied at once if the Expander is already loaded,
 * otherwise when it loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace dnView.Extensions
{
    internal static class ExpanderExtension
    {
        /// <summary>
        /// Defaults to int.MaxValue, the same default a TabIndex has, so an Expander that never
        /// sets the property keeps normal tab order.
        /// </summary>
        public static readonly DependencyProperty HeaderTabIndexProperty =
            DependencyProperty.RegisterAttached("HeaderTabIndex", typeof(int), typeof(ExpanderExtension),
                new FrameworkPropertyMetadata(int.MaxValue, FrameworkPropertyMetadataOptions.None, HeaderTabIndexChanged));

        public static int GetHeaderTabIndex(Expander obj) => (int)obj.GetValue(HeaderTabIndexProperty);

        public static void SetHeaderTabIndex(Expander obj, int value) => obj.SetValue(HeaderTabIndexProperty, value);

        private static void HeaderTabIndexChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is Expander expander && int.TryParse(e.NewValue.ToString(), out var index))
            {
                if (expander.IsLoaded) SetTabIndex(expander, index);
                else
                    expander.Loaded += (i, j) => SetTabIndex(expander, index);
            }
        }

        private static void SetTabIndex(Expander expander, int index)
        {
            // If the template has no HeaderSite part, or that part is not a Control, the index is
            // not applied.
            if (expander.Template.FindName("HeaderSite", expander) is Control control)
                control.TabIndex = index;
        }
    }
}
