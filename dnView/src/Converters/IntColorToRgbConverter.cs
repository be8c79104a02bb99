/*
 * Converts in both directions, through ColorService, between a stored integer colour held as text
 * and an RGB string.
 */
using System;
using System.Windows.Data;
using dnView.Extensions;
using dnView.Services;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class IntColorToRgbConverter : ConverterMarkupExtension<IntColorToRgbConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ToString is called on value, so it must not be null.
            var cellValue = System.Convert.ToString(value.ToString());
            return ColorService.ConvertIntToRGBString(cellValue);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack returns the integer as a string, matching the text form the source
            // holds.
            return ColorService.ConvertRGBToInt(value as string).ToString();
        }
    }
}
