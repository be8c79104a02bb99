/*
 * Formats a date as short date text, showing the default date and DateTime.MaxValue as an empty
 * string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class DateTimeToShortDateTimeStringConverter : ConverterMarkupExtension<DateTimeToShortDateTimeStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dtm)
            {
                // ToShortDateString uses the current thread culture's pattern, not the culture
                // argument.
                return ((dtm == default(DateTime) || dtm == DateTime.MaxValue) ? string.Empty : dtm.ToShortDateString());
            }
            else
            {
                // Any value that is not a DateTime is rejected, with its type name in the message.
                throw new ArgumentException("value is typeof " + value.GetType().Name + ". Required: DateTime | DateTimeToShortDateTimeStringConverter");
            }
        }
    }
}
