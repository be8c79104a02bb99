/*
 * Selects all of a TextBox's text on double-click, hooking the handler on attach and unhooking it
 * on detach so no subscription outlives the behavior.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Xaml.Behaviors;

namespace dnView.Behaviors
{
  public class MouseDoubleClickBehavior : Behavior<TextBox>
  {
    protected override void OnAttached()
    {
      AssociatedObject.MouseDoubleClick += AssociatedObjectMouseDoubleClick;
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      AssociatedObject.MouseDoubleClick -= AssociatedObjectMouseDoubleClick;
      base.OnDetaching();
    }

    private void AssociatedObjectMouseDoubleClick(object sender, RoutedEventArgs routedEventArgs)
    {
      var tb = AssociatedObject;
      tb.SelectAll();
    }
  }
}
