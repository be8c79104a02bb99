/*
 * Maps a one-based number to a caption from a named list, and maps a caption back to its number.
 * Convert shows entry n-1 for value n, and ConvertBack returns the caption's position plus one.
 * Both methods first reload ListValues when the binding parameter holds a non-blank list name. The
 * list then stays on the instance, so later calls without a parameter reuse it.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dnI18n;

namespace dnView.Converters
{
    [Serializable]
    [ValueConversion(typeof(int), typeof(string))]
    public class BaseListCountDownConverter : BaseListConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is string)
            {
                var strListName = parameter as string;
                if (!string.IsNullOrWhiteSpace(strListName))
                {
                    ListValues = DDlistCap.GetListCap(strListName);
                }
            }

            if (ListValues == null)
            {
                throw new Exception("Property \"ListValues\" nicht gesetzt!");
            }
            try
            {
                // Value 3 gives ListValues[2]. Value 0, or a number past the end, throws, and the
                // catch shows the number as text, e.g. "0".
                return ListValues[System.Convert.ToInt32(value) - 1];
            }
            catch
            {
                return System.Convert.ToString(value);
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is string)
            {
                var strListName = parameter as string;
                if (!string.IsNullOrWhiteSpace(strListName))
                {
                    ListValues = DDlistCap.GetListCap(strListName);
                }
            }

            if (ListValues == null)
            {
                throw new Exception("Property \"ListValues\" nicht gesetzt!");
            }

            try
            {
                // A caption that is not in the list gives IndexOf -1, so the result is 0.
                return Array.IndexOf(ListValues, value as string) + 1;
            }
            catch
            {
                return -1;
            }
        }
    }
}
