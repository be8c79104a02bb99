/*
 * Exposes the values of a bound dictionary, e.g. as an item source. It passes null through and
 * rejects any type that is not an IDictionary.
 */
using System;
using System.Collections;
using System.Globalization;
using dnView.Extensions;

namespace dnView.Converters
{
    internal sealed class DictionaryToValuesConverter : ConverterMarkupExtension<DictionaryToValuesConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null)
                return value;

            // Generic Dictionary<TKey,TValue> implements IDictionary. A type offering only
            // IReadOnlyDictionary does not match.
            if (value is IDictionary dict)
                return dict.Values;

            throw new NotSupportedException("Typ " + value.GetType().Name + "wird nicht unterstuetzt");
        }
    }
}
