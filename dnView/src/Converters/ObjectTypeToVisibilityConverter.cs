/*
 * Shows an element only when the bound value's type equals the Type given as parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(Type), typeof(Visibility))]
    public sealed class ObjectTypeToVisibilityConverter : ConverterMarkupExtension<ObjectTypeToVisibilityConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is Type type)
            {
                // The test is exact, so a derived type gives Collapsed; without a Type parameter
                // the element stays Visible.
                return value?.GetType() == type ? Visibility.Visible : Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
    }
}
