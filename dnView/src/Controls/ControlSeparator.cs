/*
 * Separator subtype that overrides the default style key so it looks up its own theme style.
 */
using System.Windows.Controls;

namespace dnView.Controls
{
  public class ControlSeparator : Separator
  {
    static ControlSeparator()
    {
      DefaultStyleKeyProperty.OverrideMetadata(
              typeof(ControlSeparator), new System.Windows.FrameworkPropertyMetadata(typeof(ControlSeparator)));
    }
  }
}
