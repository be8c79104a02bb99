/*
 * Shortens a string to the part before its first " - ", so "A12 - Text" becomes "A12". Text
 * without the separator and non-string values pass through unchanged, and conversion back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class BelegToBelegBezConverter : IValueConverter
    {
        #region IValueConverter Member

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string str)
            {
                string splitIndex = str;

                if (str.Contains(" - "))
                {
                    // Ordinal search matches the separator exactly, independent of culture.
                    var index = str.IndexOf(" - ", StringComparison.Ordinal);
                    splitIndex = str.Remove(index, str.Length - index);
                }

                return splitIndex;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        { throw new NotSupportedException(); }


        #endregion
    }
}
