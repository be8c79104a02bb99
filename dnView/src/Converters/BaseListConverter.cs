using System;
using System.Globalization;
using System.Windows.Data;

namespace dnView.Converters
{
    /// <summary>
    /// Base of the converters that show a stored value as a caption of a caption list
    /// (DDlistCap): ListValues holds the captions, ListValuesTabFeld the stored keys where the
    /// list has them, both in the same order.
    /// </summary>
    [Serializable]
    public abstract class BaseListConverter : IValueConverter
    {
        public string[] ListValues { get; set; }
        public string[] ListValuesTabFeld { get; set; }

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
