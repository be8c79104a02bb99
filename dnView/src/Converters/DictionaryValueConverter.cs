/*
 * Maps int keys to display texts through the DictionaryValues table and back. The table must be
 * assigned before the first conversion, or both methods throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace dnView.Converters
{
    [Serializable]
    [ValueConversion(typeof(int), typeof(string))]
    public class DictionaryValueConverter : IValueConverter
    {
        public Dictionary<int, string> DictionaryValues { get; set; }

        /// <summary>
        /// A missing key or a non-numeric value shows the value's own text; null gives null.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DictionaryValues == null)
            {
                throw new Exception("Property \"DictionaryValues\" nicht gesetzt!");
            }

            try
            {
                // Convert.ToInt32 turns null into 0, so a null value shows the text for key 0 when
                // that key exists.
                return DictionaryValues[System.Convert.ToInt32(value)];
            }
            catch
            {
                return value?.ToString();
            }
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DictionaryValues == null)
            {
                throw new Exception("Property \"DictionaryValues\" nicht gesetzt!");
            }

            try
            {
                // The first pair whose text equals the value wins. No match gives the default pair
                // and so key 0, and a non-string value is compared as null.
                var valueKey = DictionaryValues.FirstOrDefault(x => x.Value == value as string).Key;

                return valueKey;
            }
            catch
            {
                return -1;
            }
        }
    }
}
