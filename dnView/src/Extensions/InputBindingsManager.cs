/*
 * Pushes a binding's value to its source when Return is pressed. The attached property holds the
 * DependencyProperty whose binding should update, and setting it hooks PreviewKeyDown. The key
 * handler reads that property back from the event's source and calls UpdateSource on its binding
 * expression.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace dnView.Extensions
{
    public static class InputBindingsManager
    {
        public static readonly DependencyProperty UpdatePropertySourceWhenEnterPressedProperty = DependencyProperty.RegisterAttached(
            "UpdatePropertySourceWhenEnterPressed", typeof(DependencyProperty), typeof(InputBindingsManager), new PropertyMetadata(null, OnUpdatePropertySourceWhenEnterPressedPropertyChanged));

        public static void SetUpdatePropertySourceWhenEnterPressed(UIElement obj, DependencyProperty value) => obj.SetValue(UpdatePropertySourceWhenEnterPressedProperty, value);

        public static DependencyProperty GetUpdatePropertySourceWhenEnterPressed(UIElement obj) => (DependencyProperty)obj.GetValue(UpdatePropertySourceWhenEnterPressedProperty);

        private static void OnUpdatePropertySourceWhenEnterPressedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)d;

            // Removing the handler before adding it keeps a single key handler when the value
            // changes from one DependencyProperty to another.
            if (e.OldValue != null)
                element.PreviewKeyDown -= HandlePreviewKeyDown;

            if (e.NewValue != null)
            {
                element.PreviewKeyDown += HandlePreviewKeyDown;
                // The handler is removed on Unloaded and attached again on Loaded while the property
                // is still set.
                element.Unloaded += (sender, b) => element.PreviewKeyDown -= HandlePreviewKeyDown;
                // Removing first means that repeated Loaded events, or the extra lambdas added by
                // later property changes, still leave only one key handler. It is added back only
                // while the property is still set.
                element.Loaded += (sender, b) =>
                {
                    element.PreviewKeyDown -= HandlePreviewKeyDown;
                    if (GetUpdatePropertySourceWhenEnterPressed(element) != null)
                        element.PreviewKeyDown += HandlePreviewKeyDown;
                };
            }
        }

        private static void HandlePreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Key.Return is the same key as Key.Enter. The event is not marked handled, so other
            // handlers still receive the key.
            if (e.Key == Key.Return)
                UpdateBindingSource((UIElement)e.Source);
        }

        private static bool UpdateBindingSource(UIElement element)
        {
            // The property is read from e.Source, not from the element the handler was attached
            // to, so a source without it returns false without any update.
            DependencyProperty property = GetUpdatePropertySourceWhenEnterPressed(element);
            if (property == null) return false;

            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(element, property);
            // An element that has the property but no binding on the named DependencyProperty also
            // returns false.
            if (bindingExpression == null) return false;

            bindingExpression.UpdateSource();

            return true;
        }
    }
}
