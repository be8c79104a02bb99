/*
 * Makes a ComboBox open its drop-down on the first left click. An editable combo box also opens
 * when it gains focus, with the caret placed after its text. While the list is open, a click on
 * the combo box itself that hits none of its visuals releases mouse capture.
 */
using Microsoft.Xaml.Behaviors;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace dnView.Behaviors
{
    public class ComboBoxMouseClickBehavior : Behavior<ComboBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.GotFocus += AssociatedObject_GotFocus;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.GotFocus -= AssociatedObject_GotFocus;
        }

        /// <summary>
        /// Clicking a closed box opens the list and marks the press handled. This keeps the
        /// ComboBox's own mouse-down handling from also processing that click.
        /// </summary>
        private void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (AssociatedObject.IsDropDownOpen == true)
            {
                if (AssociatedObject.IsMouseDirectlyOver)
                {
                    Point position = Mouse.GetPosition(AssociatedObject);
                    // HitTest returns null when the point is on no rendered part of the combo box.
                    // Only then is mouse capture released.
                    if (VisualTreeHelper.HitTest(AssociatedObject, position) == null)
                    {
                        Mouse.Capture(null, CaptureMode.None);
                    }
                }
            }
            else
            {
                AssociatedObject.IsDropDownOpen = true;
                e.Handled = true;
            }
        }

        private void AssociatedObject_GotFocus(object sender, RoutedEventArgs e)
        {
            if (AssociatedObject.IsEditable)
            {
                AssociatedObject.IsDropDownOpen = true;
                // PART_EditableTextBox is the template part for the editable text field. If the
                // template lacks it, the list still opens but the caret is not moved.
                var textBox = AssociatedObject.Template.FindName("PART_EditableTextBox", AssociatedObject) as TextBox;
                if (textBox != null)
                {
                    // A zero-length selection starting at Text.Length puts the caret after the
                    // last character instead of selecting the text.
                    textBox.Select(textBox.Text.Length, 0);
                }
            }
        }
    }
}
