/*
 * Forwards every KeyDown of the associated element to the base class's KeyCommand, passing the Key
 * value as parameter. CanExecute is not consulted, and the event is not marked handled, so it
 * keeps routing.
 */
namespace dnView.Behaviors
{
  using System.Windows.Input;

  /// <summary>
  /// Helper class for pass key down events to command.
  /// </summary>
  public class KeyDownCommandBehavior : BaseKeyCommandBehavior
  {
    protected override void OnAttached()
    {
      base.OnAttached();

      this.AssociatedObject.KeyDown += new KeyEventHandler(this.AssociatedObjectKeyDown);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();

      this.AssociatedObject.KeyDown -= new KeyEventHandler(this.AssociatedObjectKeyDown);
    }

    private void AssociatedObjectKeyDown(object sender, KeyEventArgs e)
    {
      this.KeyCommand?.Execute(e.Key);
    }
  }
}
