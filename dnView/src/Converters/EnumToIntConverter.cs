/*
 * Maps an enum value to its integer for a binding target and, through the EnumType property, maps
 * an integer back to the enum.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(Enum), typeof(int))]
    public class EnumToIntConverter : IValueConverter
    {
        public Type EnumType { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt32(value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // EnumType must be set, and value must be a boxed int; it is formatted as a decimal
            // string, which Enum.Parse accepts as a numeric value.
            return Enum.Parse(this.EnumType, System.Convert.ToString((int)value));
        }
    }
}
