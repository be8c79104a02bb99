/*
 * Watches left-button presses in the tunnelling preview phase, before the TextBox handles them
 * itself, and selects all the text on a triple click.
 */
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Xaml.Behaviors;

namespace dnView.Behaviors
{
  /// <summary>
  /// Selects all the text within a TextBox when triple-clicking within it.
  /// </summary>
  public class SelectAllTextOnTripleClickBehavior : Behavior<TextBox>
  {
    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObjectPreviewMouseLeftButtonDown;
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObjectPreviewMouseLeftButtonDown;
    }

    private void AssociatedObjectPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // ClickCount counts rapid successive clicks, so 3 means a third click in a row; the event is
      // left unhandled, so later handlers still see it.
      if (e.ClickCount == 3)
      {
        var tb = sender as TextBox;
        tb.SelectAll();
      }
    }
  }
}
