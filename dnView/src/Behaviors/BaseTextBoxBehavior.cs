/*
 * Gives TextBox behaviors three bindable dependency properties for derived behaviors to read: a
 * parent element, a target element and an IDDRead source. The base class itself attaches no
 * handlers and reacts to no changes.
 */
namespace dnView.Behaviors
{
    using pelveRel.DDFactory;
    using Microsoft.Xaml.Behaviors;
    using System.Windows;
    using System.Windows.Controls;

    public abstract class BaseTextBoxBehavior : Behavior<TextBox>
    {
        // Properties
        public UIElement Parent
        {
            // The as-casts yield null while nothing is set, since none of these properties is
            // registered with a default value.
            get => GetValue(ParentProperty) as UIElement;
            set => SetValue(ParentProperty, value);
        }

        public UIElement Target
        {
            get => GetValue(TargetProperty) as UIElement;
            set => SetValue(TargetProperty, value);
        }

        /// <summary>
        /// Exposed only through the IDDRead interface, so derived behaviors receive whatever
        /// implementation is bound.
        /// </summary>
        public IDDRead ReferenceTableRead
        {
            get => GetValue(ReferenceTableReadProperty) as IDDRead;
            set => SetValue(ReferenceTableReadProperty, value);
        }

        // Dependency properties
        public static readonly DependencyProperty ParentProperty =
            DependencyProperty.Register(nameof(Parent), typeof(UIElement),
                typeof(BaseTextBoxBehavior));

        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register(nameof(Target), typeof(UIElement),
                typeof(BaseTextBoxBehavior));

        public static readonly DependencyProperty ReferenceTableReadProperty =
            DependencyProperty.Register(nameof(ReferenceTableRead), typeof(IDDRead),
            typeof(BaseTextBoxBehavior));
    }
}
