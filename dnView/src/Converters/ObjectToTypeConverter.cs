/*
 * Returns the bound value's runtime type, or null for a null value.
 */
using dnView.Extensions;
using System;

namespace dnView.Converters
{
    public sealed class ObjectToTypeConverter : ConverterMarkupExtension<ObjectToTypeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value?.GetType();
    }
}
