/*
 * Lets any UIElement drag a window. Setting the attached LeftMouseButtonDrag property to a Window
 * hooks the element's left-button press. Each press then calls DragMove on whatever window the
 * property holds at that moment.
 */
using System.Windows;
using System.Windows.Input;

namespace dnView.Behaviors
{
  public static class WindowDragBehavior
  {
    public static readonly DependencyProperty LeftMouseButtonDrag =
      DependencyProperty.RegisterAttached(
        "LeftMouseButtonDrag",
        typeof(Window),
        typeof(WindowDragBehavior),
        new UIPropertyMetadata(null, OnLeftMouseButtonDragChanged));
    public static Window GetLeftMouseButtonDrag(DependencyObject obj) => (Window)obj.GetValue(LeftMouseButtonDrag);
    public static void SetLeftMouseButtonDrag(DependencyObject obj, Window window) => obj.SetValue(LeftMouseButtonDrag, window);
    private static void OnLeftMouseButtonDragChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      if (sender is UIElement element)
      {
        // Removing the handler before adding it keeps exactly one subscription when the property
        // is set more than once; clearing the value leaves the handler attached, but it then finds
        // no Window and does nothing.
        element.MouseLeftButtonDown -= MouseLeftButtonDown;
        element.MouseLeftButtonDown += MouseLeftButtonDown;
      }
    }

    private static void MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if ((sender as UIElement).GetValue(LeftMouseButtonDrag) is Window window)
      {
        // DragMove needs the left button held down, which holds here because this runs from a
        // left-button press.
        window.DragMove();
      }
    }
  }
}
