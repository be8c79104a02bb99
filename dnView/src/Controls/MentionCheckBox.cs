/*
 * A check box that flips its checked state on the Return key and exposes one brush dependency
 * property for its template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace dnView.Controls
{
    public class MentionCheckBox : CheckBox
    {
        public static readonly DependencyProperty ControlFocusedBorderBrushProperty;

        public Brush ControlFocusedBorderBrush
        {
            get { return GetValue(ControlFocusedBorderBrushProperty) as Brush; }
            set { SetValue(ControlFocusedBorderBrushProperty, value); }
        }

        static MentionCheckBox()
        {
            ControlFocusedBorderBrushProperty = DependencyProperty.Register("ControlFocusedBorderBrush", typeof(Brush), typeof(MentionCheckBox));

            // Makes WPF look up a default style keyed by this type instead of the plain CheckBox
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionCheckBox), new FrameworkPropertyMetadata(typeof(MentionCheckBox)));
        }
        
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Lifted negation on bool?: true and false swap, but null stays null. The event is
                // left unhandled, so base processing still runs.
                this.IsChecked = !this.IsChecked;
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
