/*
 * Fades a control in while the mouse is over it and out when it leaves, by animating opacity
 * between 0 and 1 over Config.ControlFadingDuration. For a ScrollViewer, only the template's
 * scroll bars are animated, so the content stays visible; an axis whose visibility is Disabled is
 * skipped. OnAttached subscribes both mouse handlers and OnDetaching removes the same two, so the
 * pair stays balanced.
 */
namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Input;
  using System.Windows.Media.Animation;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class to show fading effects on mouse enter and leave.
  /// </summary>
  public class ControlFadeInOutBehavior : Behavior<Control>
  {
    protected override void OnAttached()
    {
      base.OnAttached();
      this.AssociatedObject.MouseEnter += new MouseEventHandler(this.AssociatedObjectMouseEnter);
      this.AssociatedObject.MouseLeave += new MouseEventHandler(this.AssociatedObjectMouseLeave);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      this.AssociatedObject.MouseEnter -= new MouseEventHandler(this.AssociatedObjectMouseEnter);
      this.AssociatedObject.MouseLeave -= new MouseEventHandler(this.AssociatedObjectMouseLeave);
    }

    /// <summary>
    /// Handles the mouse enter event.
    /// </summary>
    /// <param name="sender">The sender object.</param>
    /// <param name="e">The arguments of mouse event.</param>
    private void AssociatedObjectMouseEnter(object sender, MouseEventArgs e)
    {
      if (this.AssociatedObject is ScrollViewer scrollViewer)
      {
        ScrollBar verticalScrollBar = null;
        if (scrollViewer.VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
        {
          // FindName looks up the named part inside the applied control template; a template
          // without that part yields null, and that axis is then left alone.
          verticalScrollBar = this.AssociatedObject.Template.FindName("PART_VerticalScrollBar", this.AssociatedObject) as ScrollBar;
          if (verticalScrollBar != null)
          {
            // A Hidden bar is switched to Auto so it can appear while faded in; mouse leave never
            // sets it back to Hidden and only drops its opacity to 0.
            if (scrollViewer.VerticalScrollBarVisibility == ScrollBarVisibility.Hidden)
            {
              scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }

            // The animation always starts at 0, not at the current opacity, so re-entering during
            // a fade-out makes the bar jump to transparent before it fades in.
            verticalScrollBar.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, Config.ControlFadingDuration));
          }
        }

        ScrollBar horizontalScrollBar = null;
        if (scrollViewer.HorizontalScrollBarVisibility != ScrollBarVisibility.Disabled)
        {
          horizontalScrollBar = this.AssociatedObject.Template.FindName("PART_HorizontalScrollBar", this.AssociatedObject) as ScrollBar;
          if (horizontalScrollBar != null)
          {
            if (scrollViewer.HorizontalScrollBarVisibility == ScrollBarVisibility.Hidden)
            {
              scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }

            horizontalScrollBar.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, Config.ControlFadingDuration));
          }
        }
      }
      else
      {
        // Any control other than a ScrollViewer fades as a whole, together with its content.
        this.AssociatedObject.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, Config.ControlFadingDuration));
      }
    }

    /// <summary>
    /// Handles the mouse leave event.
    /// </summary>
    /// <param name="sender">The sender object.</param>
    /// <param name="e">The arguments of mouse event.</param>
    private void AssociatedObjectMouseLeave(object sender, MouseEventArgs e)
    {
      if (this.AssociatedObject is ScrollViewer scrollViewer)
      {
        ScrollBar verticalScrollBar = null;
        if (scrollViewer.VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
        {
          verticalScrollBar = this.AssociatedObject.Template.FindName("PART_VerticalScrollBar", this.AssociatedObject) as ScrollBar;

          if (verticalScrollBar != null)
          {
            // At opacity 0 the bar still takes its layout space and still receives mouse input;
            // only its look changes.
            verticalScrollBar.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(1, 0, Config.ControlFadingDuration));
          }
        }

        ScrollBar horizontalScrollBar = null;
        if (scrollViewer.HorizontalScrollBarVisibility != ScrollBarVisibility.Disabled)
        {
          horizontalScrollBar = this.AssociatedObject.Template.FindName("PART_HorizontalScrollBar", this.AssociatedObject) as ScrollBar;
          if (horizontalScrollBar != null)
          {
            horizontalScrollBar.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(1, 0, Config.ControlFadingDuration));
          }
        }
      }
      else
      {
        this.AssociatedObject.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(1, 0, Config.ControlFadingDuration));
      }
    }
  }
}
