/*
 * Multi-value counterpart of ConverterMarkupExtension. ProvideValue returns one T shared across
 * every XAML use of the same closed type, created on first use. Convert is abstract, and
 * ConvertBack throws NotSupportedException unless a subclass overrides it.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace dnView.Extensions
{
    public abstract class MultiConverterMarkupExtension<T> : MarkupExtension, IMultiValueConverter where T : class, new()
    {
        private static T _converter;

        public abstract object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        public override object ProvideValue(IServiceProvider serviceProvider) => _converter ?? (_converter = new T());
        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
