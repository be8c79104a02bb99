using System;
using System.Globalization;
using System.Linq;
using dnView.Extensions;

namespace dnView.Converters
{
    /// <summary>
    /// The bound values as one array, e.g. the parameter of a command that expects several values
    /// (a copy, so that it keeps the values of its own call).
    /// </summary>
    public class MultiValuesToArrayConverter : MultiConverterMarkupExtension<MultiValuesToArrayConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => values.ToArray();
    }
}
