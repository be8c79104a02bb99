/*
 * Forwards every KeyUp of the associated element to the base class's KeyCommand, with the Key as
 * parameter. CanExecute is not checked, and the event stays unhandled, so it keeps routing.
 */
namespace dnView.Behaviors
{
  using System.Windows.Input;

  /// <summary>
  /// Helper class for pass key up events to command.
  /// </summary>
  public class KeyUpCommandBehavior : BaseKeyCommandBehavior
  {
    protected override void OnAttached()
    {
      base.OnAttached();

      this.AssociatedObject.KeyUp += new KeyEventHandler(this.AssociatedObjectKeyUp);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();

      this.AssociatedObject.KeyUp -= new KeyEventHandler(this.AssociatedObjectKeyUp);
    }

    private void AssociatedObjectKeyUp(object sender, KeyEventArgs e)
    {
      this.KeyCommand?.Execute(e.Key);
    }
  }
}
