/*
 * Closes the bound WindowToClose when the attached Image is double-clicked with the left button.
 * WindowToClose is a dependency property so that XAML can bind it, and while it is null, clicks do
 * nothing.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class for show the MouseDown event of the image.
  /// </summary>
  public class ImageMouseDownBehavior : Behavior<Image>
  {
    public static readonly DependencyProperty WindowToCloseProperty = DependencyProperty.Register(nameof(WindowToClose), typeof(Window), typeof(ImageMouseDownBehavior));

    public Window WindowToClose
    {
      get => this.GetValue(WindowToCloseProperty) as Window;
      set => this.SetValue(WindowToCloseProperty, value);
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      this.AssociatedObject.MouseDown += new MouseButtonEventHandler(this.AssociatedObject_MouseDown);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      this.AssociatedObject.MouseDown -= new MouseButtonEventHandler(this.AssociatedObject_MouseDown);
    }

    private void AssociatedObject_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // ClickCount is 2 on the second press of a double click, so single presses (1) and the third
      // press of a triple click (3) are ignored.
      if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2 && this.WindowToClose != null)
      {
        this.WindowToClose.Close();
      }
    }
  }
}
