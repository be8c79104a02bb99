/*
 * Shows or hides an element depending on whether all bound values count as true, and the parameter
 * can invert the result.
 */
using dnView.Extensions;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(object[]), typeof(Visibility))]
    public sealed class MultiBooleanAreEqualToVisibilityConverter : MultiConverterMarkupExtension<MultiBooleanAreEqualToVisibilityConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var isEqual = true;
            bool tempResult = true;

            // A bool counts as itself, an IList counts as true when it has items, and anything
            // else counts as false. The loop stops at the first false, and an empty values array
            // counts as all true.
            foreach (var val in values)
            {
                if (val is bool v)
                {
                    tempResult = v;
                }
                else if(val is IList list)
                {
                    tempResult = list?.Count > 0;
                }
                else
                {
                    tempResult = false;
                }

                if (tempResult == false)
                {
                    isEqual = false;
                    break;
                }
            }

            // A parameter that is not a string becomes null here and so behaves like "True". Any
            // other string, such as "False", inverts the result.
            switch (parameter as string)
            {
                case null:
                case "True":
                case "1":
                    return isEqual ? Visibility.Visible : Visibility.Collapsed;
                default:
                    return isEqual ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
