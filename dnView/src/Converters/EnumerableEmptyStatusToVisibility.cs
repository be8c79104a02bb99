/*
 * Shows an element only while its bound value is a sequence with at least one item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using dnView.Extensions;
using System.Windows.Controls.Primitives;
using WPFFolderBrowser;
using dnView.Services;
using System.Collections.Concurrent;
using System.Windows.Controls;
using System.Windows;

namespace dnView.Converters
{
    internal sealed class EnumerableEmptyStatusToVisibility : ConverterMarkupExtension<EnumerableEmptyStatusToVisibility>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first MoveNext is tried. Any non-empty sequence, a non-empty string
            // included, gives Visible, while null or a value that is not enumerable gives
            // Collapsed.
            return value is IEnumerable enumerable && enumerable.GetEnumerator()?.MoveNext() == true ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
