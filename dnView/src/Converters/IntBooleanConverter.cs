using System;
using System.Globalization;
using System.Windows.Data;

namespace dnView.Converters
{
    /// <summary>
    /// An int flag of a table shown as a check box: any non-zero value reads as true; true is
    /// written back as 1 and false as 0.
    /// </summary>
    public class IntBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ((int)value) != 0;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => (bool)value ? 1 : 0;
    }

    /// <summary>
    /// An int flag shown inverted (e.g. "archived" shown as "active"): 0 reads as true; true is
    /// written back as 0 and false as 1.
    /// </summary>
    public class InverseIntBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ((int)value) == 0;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => (bool)value ? 0 : 1;
    }
}
