/*
 * Makes clicks on a CaptionView act on a companion control. A triple left click selects all the
 * caption text. Releasing the left button toggles or focuses Target, depending on whether it is a
 * CheckBox, a TextBox or another ToggleButton. Handlers are added in OnAttached and removed in
 * OnDetaching, so both Preview subscriptions end when the behavior detaches.
 */
namespace dnView.Behaviors
{
    using dnView.Views;
    using Microsoft.Xaml.Behaviors;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    public class CaptionControlClickBehavior : Behavior<CaptionView>
    {
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register(nameof(Target), typeof(Control),
                typeof(CaptionControlClickBehavior));

        // Properties
        public Control Target
        {
            get => GetValue(TargetProperty) as Control;
            set => SetValue(TargetProperty, value);
        }

        // Behavior overrides
        protected override void OnAttached()
        {
            base.OnAttached();

            // Preview events tunnel from the caption down to its children, so this behavior sees
            // the clicks before inner elements can handle them.
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_MouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp += AssociatedObject_MouseLeftButtonUp;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_MouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp -= AssociatedObject_MouseLeftButtonUp;
        }

        private void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount reaches 3 only on the third rapid press, so single and double clicks fall
            // through untouched.
            if (e.ClickCount == 3)
            {
                AssociatedObject.CaptionTextBox.SelectAll();
            }
        }

        private void AssociatedObject_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Target is CheckBox checkBox)
            {
                // Skipped while the caption is selected, so a click on a selected caption does not
                // also flip the checkbox.
                if (checkBox.IsEnabled && !AssociatedObject.IsSelected)
                {
                    // An indeterminate (null) state stays null, and only true and false flip; for
                    // example, true becomes false.
                    checkBox.IsChecked = checkBox.IsChecked is null ? null : !checkBox.IsChecked;
                    checkBox.Focus();
                }
            }
            else if (Target is TextBox textBox)
            {
                if (!textBox.IsReadOnly && !AssociatedObject.IsSelected)
                {
                    textBox.Focus();
                }
            }
            else if (Target is ToggleButton toggleButton)
            {
                // CheckBox derives from ToggleButton, so this branch sees only other toggle
                // buttons. It flips them without checking IsEnabled or IsSelected and without
                // taking focus.
                toggleButton.IsChecked = toggleButton.IsChecked is null ? null : !toggleButton.IsChecked;
            }
        }
    }
}
