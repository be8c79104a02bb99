/*
 * Maps a zero-based number to a caption from a named list and back, so value 0 shows the first
 * entry. As with the other list converters, a non-blank list name in the parameter reloads
 * ListValues on the instance, and calls without one reuse the last list.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dnI18n;

namespace dnView.Converters
{
    [Serializable]
    [ValueConversion(typeof(int), typeof(string))]
    public class BaseListZeroIndexConverter : BaseListConverter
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
                // Convert.ToInt32 turns null into 0, which gives the first entry. A negative or
                // too large index throws, and the catch shows the number's text.
                return ListValues[System.Convert.ToInt32(value)];
            }
            catch
            {
                return value.ToString();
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
                // An unknown caption yields -1. So does a non-string value when no entry is null.
                return Array.IndexOf(ListValues, value as string);
            }
            catch
            {
                return -1;
            }
        }
    }
}
