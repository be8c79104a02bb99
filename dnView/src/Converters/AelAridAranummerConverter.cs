/*
 * Turns an integer key into its string through the read object for "ael", and turns a string back
 * into its key. A failed lookup gives an empty string in one direction and 0 in the other.
 */
using pelveRel.DDFactory;

using System;
using System.Globalization;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(int), typeof(string))]
    public class AelAridAranummerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or blank value gives an empty string without a lookup.
            if (string.IsNullOrWhiteSpace(value?.ToString())) return string.Empty;
            
            // Convert.ToInt32 accepts an int or a numeric string here; a value that is not numeric
            // throws FormatException instead of producing an empty string.
            var result = DDFactoryRead.CreateRead("ael", "", "").fPrimKeyToEingKey(System.Convert.ToInt32(value));
            
            return result.elOk ? result.ecString : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = DDFactoryRead.CreateRead("ael", "", "").fEingKeyToPrimKey(value.ToString());

            return result.elOk ? result.enIntValue : 0;
        }
    }
}
