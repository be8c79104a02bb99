/*
 * Joins several bound values into one string, optionally through a format pattern, for one-way use
 * only.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace dnView.Converters
{
    public class MultiBindingStringConverter : IMultiValueConverter
    {
        public string StringFormat { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (string.IsNullOrEmpty(StringFormat))
            {
                // Without a pattern, the values' string forms are simply concatenated, with null
                // taken as empty.
                return string.Join(string.Empty, values);
            }

            // The values array becomes the format arguments, so {0} is the first binding.
            return string.Format(StringFormat, values);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ArgumentException("Kann nur als Mode OneWay benutzt werden!");
        }
    }
}
