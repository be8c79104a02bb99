/*
 * Reports whether the bound value is non-null. ConvertBack throws, so the binding has to be
 * one-way.
 */
using System;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(object), typeof(bool))]
    public class IsNotNullConverter : ConverterMarkupExtension<IsNotNullConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value != null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ArgumentException("Converter kann nur als OneWay gesetzt werden");
        }
    }
}
