/*
 * Lets a converter class be used directly as a XAML markup extension. ProvideValue hands out one
 * shared T for each closed generic type, created on first use. Subclasses supply Convert, and
 * ConvertBack throws NotSupportedException unless it is overridden.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace dnView.Extensions
{
    public abstract class ConverterMarkupExtension<T> : MarkupExtension, IValueConverter where T : class, new()
    {
        private static T _converter;

        public abstract object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        public override object ProvideValue(IServiceProvider serviceProvider) => _converter ?? (_converter = new T());

        public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
