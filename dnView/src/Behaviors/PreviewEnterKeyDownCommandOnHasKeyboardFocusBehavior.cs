/*
 * Intercepts Return in PreviewKeyDown while the element or any descendant has keyboard focus.
 * Because it runs in the preview phase, the element never sees that key. KeyCommand runs with the
 * whole KeyEventArgs only when CanExecuteKeyCommand is true, which is its default.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Input;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class for pass preview enter key down events to command for input keyboard focus.
  /// </summary>
  public class PreviewEnterKeyDownCommandOnHasKeyboardFocusBehavior : BaseKeyCommandBehavior
  {
    public bool CanExecuteKeyCommand
    {
      get => (bool)this.GetValue(CanExecuteKeyCommandProperty);

      set => this.SetValue(CanExecuteKeyCommandProperty, value);
    }

    public static readonly DependencyProperty CanExecuteKeyCommandProperty = DependencyProperty.Register(nameof(CanExecuteKeyCommand), typeof(bool), typeof(PreviewEnterKeyDownCommandOnHasKeyboardFocusBehavior), new PropertyMetadata(true));

    protected override void OnAttached()
    {
      base.OnAttached();
      this.AssociatedObject.PreviewKeyDown += new KeyEventHandler(this.HandleInputEnterKey);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      this.AssociatedObject.PreviewKeyDown -= new KeyEventHandler(this.HandleInputEnterKey);
    }

    public void HandleInputEnterKey(object sender, KeyEventArgs keyEventArguments)
    {
      if ((this.AssociatedObject.IsKeyboardFocused || this.AssociatedObject.IsKeyboardFocusWithin)
        && keyEventArguments.Key == Key.Return)
      {
        // Handled is set before the flag is checked, so Return is swallowed even when the command
        // is disabled; Key.Enter and Key.Return are the same value.
        keyEventArguments.Handled = true;
        var value = this.GetValue(CanExecuteKeyCommandProperty);
        if (value is true)
        {
          this.KeyCommand?.Execute(keyEventArguments);
        }
      }
    }
  }
}
