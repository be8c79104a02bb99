/*
 * Holds an ICommand as a bindable dependency property for key-driven behaviors attached to any
 * UIElement, so derived behaviors can read KeyCommand and run it.
 */
namespace dnView.Behaviors
{
    using Microsoft.Xaml.Behaviors;
    using System.Windows;
    using System.Windows.Input;

    public abstract class BaseKeyCommandBehavior : Behavior<UIElement>
    {
        // Properties
        public ICommand KeyCommand
        {
            // Returns null until a command is set or bound, because the property is registered
            // with a null default.
            get => (ICommand)GetValue(KeyCommandProperty);
            set => SetValue(KeyCommandProperty, value);
        }

        // Dependency property
        public static readonly DependencyProperty KeyCommandProperty =
            DependencyProperty.Register(nameof(KeyCommand), typeof(ICommand),
                typeof(BaseKeyCommandBehavior), new UIPropertyMetadata(null));
    }
}
