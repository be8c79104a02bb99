/*
 * Returns the int parameter as the column span when the value is false, and 1 otherwise. For
 * example, false with 3 gives 3, and true gives 1.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(bool), typeof(int))]
    public class ColumnSpanConverter : ConverterMarkupExtension<ColumnSpanConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var returnValue = 1;

            // A parameter given as text rather than an int, or a non-bool value, also yields 1.
            if (value is bool ifValue && parameter is int columnSpan)
            {
                if (!ifValue)
                {
                    returnValue = columnSpan;
                }
            }

            return returnValue;
        }
    }
}
