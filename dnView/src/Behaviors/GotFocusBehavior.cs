/*
 * When an editable TextBox inside a BaseCaptionTextBoxView gains focus, its current text is saved
 * as the view's BackupText, so that a later focus-loss check can tell whether the user changed the
 * value.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Controls;
  using dnView.Views;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class for TextBoxes, which behavior with references.
  /// </summary>
  public class GotFocusBehavior : BaseTextBoxBehavior
  {
    protected override void OnAttached()
    {
      base.OnAttached();

      this.AssociatedObject.GotFocus += new RoutedEventHandler(this.AssociatedObject_GotFocus);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();

      this.AssociatedObject.GotFocus -= new RoutedEventHandler(this.AssociatedObject_GotFocus);
    }

    private void AssociatedObject_GotFocus(object sender, RoutedEventArgs e)
    {
      if (!this.AssociatedObject.IsReadOnly && this.Parent is BaseCaptionTextBoxView captionTextBoxView)
      {
        captionTextBoxView.BackupText = this.AssociatedObject.Text;

        // The mouse is captured only when focus arrives while the pointer is over the box;
        // keyboard-driven focus leaves the mouse uncaptured, and this class never releases the
        // capture.
        if (this.AssociatedObject.IsMouseOver)
        {
          this.AssociatedObject.CaptureMouse();
        }
      }
    }
  }
}
