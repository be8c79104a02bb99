using System.Windows;

namespace dnView.Views
{
    /// <summary>
    /// The widths of the text box for short, medium and long values (ControlService picks one by
    /// the field's length); a style sets them, until then they are NaN, which sizes the box to
    /// its content.
    /// </summary>
    public partial class CaptionTextBoxView
    {
        public static readonly DependencyProperty ControlSmallWidthProperty =
            DependencyProperty.Register(nameof(ControlSmallWidth), typeof(double), typeof(CaptionTextBoxView), new PropertyMetadata(double.NaN));

        public double ControlSmallWidth
        {
            get => (double)GetValue(ControlSmallWidthProperty);
            set => SetValue(ControlSmallWidthProperty, value);
        }

        public static readonly DependencyProperty ControlMediumWidthProperty =
            DependencyProperty.Register(nameof(ControlMediumWidth), typeof(double), typeof(CaptionTextBoxView), new PropertyMetadata(double.NaN));

        public double ControlMediumWidth
        {
            get => (double)GetValue(ControlMediumWidthProperty);
            set => SetValue(ControlMediumWidthProperty, value);
        }

        public static readonly DependencyProperty ControlLargeWidthProperty =
            DependencyProperty.Register(nameof(ControlLargeWidth), typeof(double), typeof(CaptionTextBoxView), new PropertyMetadata(double.NaN));

        public double ControlLargeWidth
        {
            get => (double)GetValue(ControlLargeWidthProperty);
            set => SetValue(ControlLargeWidthProperty, value);
        }
    }
}
