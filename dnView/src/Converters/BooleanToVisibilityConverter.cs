/*
 * Shows an element for a true value and collapses it otherwise; conversion back gives true only
 * for Visible.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityConverter : ConverterMarkupExtension<BooleanToVisibilityConverter>
    {
        /// <summary>
        /// Convert.ToBoolean treats null as false and parses "True"/"False" text. Other text throws
        /// FormatException.
        /// </summary>
        public override object Convert(object value, System.Type targetType, object parameter, CultureInfo culture) => System.Convert.ToBoolean(value) ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Hidden also maps back to false.
        /// </summary>
        public override object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) => (Visibility)value == Visibility.Visible;
    }
}
