/*
 * Turns a stored integer colour into a new SolidColorBrush on each call, and a brush back into the
 * integer as text, using ColorService.
 */
using dnView.Services;
using System.Windows.Data;
using System.Windows.Media;
using dnView.Extensions;
using System;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(SolidColorBrush))]
    public class IntToBrushConverter : ConverterMarkupExtension<IntToBrushConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new SolidColorBrush(ColorService.ConvertIntToColor(value));
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack expects a SolidColorBrush; its Color is converted to an integer and
            // returned as a string.
            return ColorService.ConvertColorToInt((value as SolidColorBrush).Color).ToString();
        }
    }
}
