/*
 * Moves focus to FocusControl when the left mouse button is released over the attached element, so
 * clicking an element that cannot be focused can still focus a related input. A null FocusControl
 * makes the click do nothing, and Focus still fails on a target that cannot be focused or is not
 * visible.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Input;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Set focus on mouse left button up.
  /// </summary>
  public class SetFocusOnMouseLeftButtonUpBehavior : Behavior<UIElement>
  {
    public static readonly DependencyProperty FocusControlProperty = DependencyProperty.Register(nameof(FocusControl), typeof(UIElement), typeof(SetFocusOnMouseLeftButtonUpBehavior));

    public UIElement FocusControl
    {
      get => this.GetValue(FocusControlProperty) as UIElement;
      set => this.SetValue(FocusControlProperty, value);
    }

    protected override void OnAttached()
    {
      this.AssociatedObject.MouseLeftButtonUp += new MouseButtonEventHandler(this.AssociatedObject_MouseLeftButtonUp);
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      this.AssociatedObject.MouseLeftButtonUp -= new MouseButtonEventHandler(this.AssociatedObject_MouseLeftButtonUp);
      base.OnDetaching();
    }

    private void AssociatedObject_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      this.FocusControl?.Focus();
    }
  }
}
