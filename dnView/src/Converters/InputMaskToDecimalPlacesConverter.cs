/*
 * Counts the digits after the decimal point in an input mask string.
 */
using System;
using System.Linq;
using System.Windows.Data;
using dnView.Extensions;

namespace dnView.Converters
{
    [ValueConversion(typeof(string), typeof(int))]
    public sealed class InputMaskToDecimalPlacesConverter : ConverterMarkupExtension<InputMaskToDecimalPlacesConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string inputMask = value as string;

            int decimalPlaces = 0;
            if (!string.IsNullOrWhiteSpace(inputMask))
            {
                var splittedArray = inputMask.Split('.');

                // Only a mask with exactly one point counts. "999.99" gives 2, while "99",
                // "9.9.9", null or blank give 0.
                if (splittedArray.Count() == 2)
                {
                    decimalPlaces = splittedArray.Last().Count();
                }
            }

            return decimalPlaces;
        }
    }
}
