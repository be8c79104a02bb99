/*
 * Moves keyboard focus to a bindable FocusControl each time the attached button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Xaml.Behaviors;

namespace dnView.Behaviors
{
  /// <summary>
  /// Sets the focus to the specified control when the button is clicked.
  /// </summary>
  public class SetFocusOnClickBehavior : Behavior<Button>
  {
    /// <summary>
    /// Registered with no default, so FocusControl is null until set, and the null-conditional call
    /// then makes a click do nothing.
    /// </summary>
    public static readonly DependencyProperty FocusControlProperty = DependencyProperty.Register("FocusControl", typeof(UIElement), typeof(SetFocusOnClickBehavior));
    public UIElement FocusControl
    {
      get { return GetValue(FocusControlProperty) as UIElement; }
      set { SetValue(FocusControlProperty, value); }
    }

    protected override void OnAttached()
    {
      // Subscribed on attach and removed on detach, so the button doesn't keep this handler after
      // the behavior is removed.
      AssociatedObject.Click += AssociatedObject_Click;
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      AssociatedObject.Click -= AssociatedObject_Click;
      base.OnDetaching();
    }

    private void AssociatedObject_Click(object sender, RoutedEventArgs e)
    {
      FocusControl?.Focus();
    }
  }
}
