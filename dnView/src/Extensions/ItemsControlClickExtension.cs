/*
 * Lets XAML attach mouse handlers to the items of an ItemsControl through attached properties. A
 * double-click handler is passed to ControlService.AddItemsControlItemDoubleClickEvent. A preview
 * mouse-down handler is added as an EventSetter to the item container style, so every item
 * container generated from that style raises it.
 */
using dnView.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace dnView.Extensions
{
    public static class ItemsControlClickExtension
    {
        public static readonly DependencyProperty MouseDoubleClickEventProperty =
            DependencyProperty.RegisterAttached("MouseDoubleClickEventHandler", typeof(MouseButtonEventHandler), typeof(ItemsControlClickExtension),
                new UIPropertyMetadata(null, OnMouseDoubleClickEventPropertyChanged));

        public static MouseButtonEventHandler GetMouseDoubleClickEventHandler(ItemsControl obj) => (MouseButtonEventHandler)obj.GetValue(MouseDoubleClickEventProperty);

        public static void SetMouseDoubleClickEventHandler(ItemsControl obj, MouseButtonEventHandler value) => obj.SetValue(MouseDoubleClickEventProperty, value);

        private static void OnMouseDoubleClickEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                // Only a non-null handler is passed on; setting the value to null does nothing
                // here and removes no handler added earlier.
                if (e.NewValue != null)
                    ControlService.AddItemsControlItemDoubleClickEvent(itemsControl, e.NewValue as MouseButtonEventHandler);
            }
        }

        public static readonly DependencyProperty PreviewMouseDownEventProperty =
            DependencyProperty.RegisterAttached("MouseDownEventHandler", typeof(MouseButtonEventHandler), typeof(ItemsControlClickExtension),
                new UIPropertyMetadata(null, OnPreviewMouseDownEventPropertyChanged));

        public static MouseButtonEventHandler GetPreviewMouseDownEventHandler(ItemsControl obj) => (MouseButtonEventHandler)obj.GetValue(PreviewMouseDownEventProperty);

        public static void SetPreviewMouseDownEventHandler(ItemsControl obj, MouseButtonEventHandler value) => obj.SetValue(PreviewMouseDownEventProperty, value);

        private static void OnPreviewMouseDownEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                if (e.NewValue != null)
                {
                    // When the control has no item container style, a new one targeting
                    // ListBoxItem is created to hold the setter.
                    if(itemsControl.ItemContainerStyle == null)
                        itemsControl.ItemContainerStyle = new Style(typeof(ListBoxItem));

                    // Each non-null value appends another setter, so handlers set earlier stay
                    // attached alongside the new one.
                    itemsControl.ItemContainerStyle.Setters.Add(new EventSetter { Event = ListBoxItem.PreviewMouseDownEvent, Handler = e.NewValue as MouseButtonEventHandler });
                }
            }
        }
    }
}
