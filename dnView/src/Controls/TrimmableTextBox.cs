/*
 * Subclasses TextBox and renders exactly like its base. It holds two private ways to measure text:
 * one lays out a temporary TextBlock with unbounded space, the other builds FormattedText from
 * this box's own font settings and DPI.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Controls
{
    public class TrimmableTextBox : TextBox
    {
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }

        private Size MeasureString(string str)
        {
            // Null or empty input returns a zero size without creating a TextBlock.
            if (String.IsNullOrEmpty(str))
            {
                return new Size(0, 0);
            }

            // The temporary TextBlock is not given this box's font properties.
            var ft = new TextBlock { Text = str };
            ft.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size(ft.DesiredSize.Width, ft.DesiredSize.Height);
        }

        private Size MeasureTextSize()
        {
            // Uses only the first typeface of the box's FontFamily, and scales by this control's
            // DPI.
            FormattedText ft = new FormattedText(
                Text,
                CultureInfo.CurrentCulture,
                FlowDirection,
                FontFamily.GetTypefaces().First(),
                FontSize,
                Foreground,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);

            return new Size(ft.Width, ft.Height);
        }
    }
}
