/*
 * Sets the control's border thickness to 2 while it holds keyboard focus and back to 1 when focus
 * leaves, giving a visible cue during keyboard navigation. Any BorderThickness set elsewhere is
 * overwritten at the first focus change and is not restored.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Controls;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class to implement additional keyboard focus hints.
  /// </summary>
  public class KeyboardFocusBehavior : Behavior<Control>
  {
    private const double defaultThickness = 1;

    private const double focusedThickness = 2;

    protected override void OnAttached()
    {
      base.OnAttached();

      // GotKeyboardFocus and LostKeyboardFocus bubble, so focus moving onto or between descendants
      // also fires these; moving between two children first resets the border to 1, then sets it
      // to 2.
      this.AssociatedObject.GotKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.AssociatedObjectGotKeyboardFocus);

      this.AssociatedObject.LostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.AssociatedObject_LostKeyboardFocus);
    }

    private void AssociatedObject_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
    {
      this.AssociatedObject.BorderThickness = new Thickness(defaultThickness);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();

      this.AssociatedObject.GotKeyboardFocus -= new System.Windows.Input.KeyboardFocusChangedEventHandler(this.AssociatedObjectGotKeyboardFocus);

      this.AssociatedObject.LostKeyboardFocus -= new System.Windows.Input.KeyboardFocusChangedEventHandler(this.AssociatedObject_LostKeyboardFocus);
    }

    private void AssociatedObjectGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
    {
      this.AssociatedObject.BorderThickness = new Thickness(focusedThickness);
    }
  }
}
