/*
 * Turns a number entered as a string into its integer key through the read object for "ael", and
 * turns a key back into that string; a failed lookup gives 0 one way and an empty string the other
 * way.
 */
using pelveRel.DDFactory;

using System;
using System.Globalization;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(int))]
    public class AelAranummerAridConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or blank number gives 0 with no lookup.
            var searchValue = value?.ToString();

            if (string.IsNullOrWhiteSpace(searchValue)) return 0;

            // enIntValue is read only when elOk reports a successful lookup.
            var result = DDFactoryRead.CreateRead("ael", "", "").fEingKeyToPrimKey(searchValue);

            return result.elOk ? result.enIntValue : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt32 turns a null value into 0 before the lookup, while a non-numeric
            // string throws instead of giving an empty string.
            var result = DDFactoryRead.CreateRead("ael", "", "").fPrimKeyToEingKey(System.Convert.ToInt32(value));

            return result.elOk ? result.ecString : string.Empty;
        }
    }
}
