/*
 * Reports whether the bound value is a string with at least one non-whitespace character; a value
 * that is not a string counts as absent and gives false.
 */
using System;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(bool))]
public class IsStringNotNullOrWhiteSpaceConverter : ConverterMarkupExtension<IsStringNotNullOrWhiteSpaceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !string.IsNullOrWhiteSpace(value as string);
        }
    }
}
