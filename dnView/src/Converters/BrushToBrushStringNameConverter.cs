/*
 * Names a solid brush by the first predefined Brushes property whose color matches, or falls back
 * to the brush's own text form. Conversion back parses a name or color text into a brush.
 */
using System;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(Brush), typeof(string))]
    internal class BrushToBrushStringNameConverter : ConverterMarkupExtension<BrushToBrushStringNameConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is SolidColorBrush brush)
            {
                var props = typeof(Brushes).GetProperties();

                var brushConverter = new BrushConverter();

                foreach (PropertyInfo p in props)
                {
                    // Each property name is parsed into a brush to get its color. When several
                    // names share a color, the one found first in reflection order wins.
                    if (brush.Color.Equals(((SolidColorBrush)brushConverter.ConvertFromString(p.Name)).Color))
                    {
                        return p.Name;
                    }
                }
            }
            // A true bool parameter gives null when no name matches. Otherwise the result is the
            // brush's text, which for a solid brush is its #AARRGGBB color.
            if (parameter != null && parameter is bool && ((bool)parameter))
            {
                return null;
            }
            else return System.Convert.ToString(value as Brush);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => (Brush)(new BrushConverter().ConvertFromString(value as string));
    }
}
