/*
 * Collapses an element when the bound value is null and shows it for anything else, including
 * empty strings or collections.
 */
using System.Globalization;
using System.Windows;
using dnView.Extensions;

namespace dnView.Converters
{
    public class EmptyObjectToVisibilityConverter : ConverterMarkupExtension<EmptyObjectToVisibilityConverter>
    {
        public override object Convert(object value, System.Type targetType, object parameter, CultureInfo culture) => value == null ? Visibility.Collapsed : Visibility.Visible;
    }
}
