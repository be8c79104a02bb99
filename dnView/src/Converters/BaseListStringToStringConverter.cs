/*
 * Translates between a stored key string and its displayed caption through two parallel arrays:
 * ListValuesTabFeld holds the keys and ListValues holds the captions at the same positions. A
 * non-blank list name in the binding parameter reloads both arrays on the instance first. Without
 * one, the arrays from an earlier call are reused. Unknown input falls back to position 0 in
 * either direction.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dnI18n;

namespace dnView.Converters
{
    [Serializable]
    [ValueConversion(typeof(string), typeof(string))]
    public class BaseListStringToStringConverter : BaseListConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int strIndex;

            if (parameter is string)
            {
                var strListName = parameter as string;
                if (!string.IsNullOrWhiteSpace(strListName))
                {
                    ListValues = DDlistCap.GetListCap(strListName);
                    // Loaded together with the captions so both arrays come from the same list
                    // name and stay aligned by index.
                    ListValuesTabFeld = DDlistCap.ListStringKeysForListCaption[strListName];
                }
            }

            if (ListValues == null)
            {
                throw new Exception("Property \"ListValues\" nicht gesetzt!");
            }

            if (ListValuesTabFeld == null)
            {
                throw new Exception("Property \"ListValuesTabFeld\" nicht gesetzt!");
            }

            strIndex = Array.IndexOf(ListValuesTabFeld, value?.ToString() ?? string.Empty);

            // Example with keys {"A","B"} and captions {"Alpha","Beta"}: "B" shows "Beta", while
            // "X" gives -1, becomes 0 and shows "Alpha". A null value is compared as "".
            strIndex = strIndex >= 0 ? strIndex : 0;

            try
            {
                return ListValues[strIndex];
            }
            catch
            {
                return value?.ToString() ?? string.Empty;
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int strIndex;

            if (parameter is string)
            {
                var strListName = parameter as string;
                if (!string.IsNullOrWhiteSpace(strListName))
                {
                    ListValues = DDlistCap.GetListCap(strListName);
                    ListValuesTabFeld = DDlistCap.ListStringKeysForListCaption[strListName];
                }
            }

            if (ListValues == null)
            {
                throw new Exception("Property \"ListValues\" nicht gesetzt!");
            }

            if (ListValuesTabFeld == null)
            {
                throw new Exception("Property \"ListValuesTabFeld\" nicht gesetzt!");
            }

            // The caption's position picks the key at the same index. An unknown caption yields
            // the first key, and a key array too short for the index yields a single space.
            strIndex = Array.IndexOf(ListValues, value?.ToString() ?? string.Empty);

            strIndex = strIndex >= 0 ? strIndex : 0;

            try
            {
                return ListValuesTabFeld[strIndex];
            }
            catch
            {
                return " ";
            }
        }
    }
}
