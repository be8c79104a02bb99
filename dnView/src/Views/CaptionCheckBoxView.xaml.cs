/*
 * Wraps a check box in a caption view, exposing its checked state, caption placement and margins
 * as dependency properties. The inner CheckBox's Checked and Unchecked events are re-raised as
 * this view's own bubbling routed events so handlers can attach to the view. The inner CheckBox is
 * handed to the base as InputControl when the template is applied.
 */
using dnView.Controls;
using System.Windows;

namespace dnView.Views
{
    /// <summary>
    /// Interaction logic for CaptionCheckBoxView.xaml
    /// </summary>
    public partial class CaptionCheckBoxView : BaseCaptionControlView
    {
        /// <summary>
        /// Nullable so the indeterminate state can be represented; when unset it is null.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty
            = DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(CaptionCheckBoxView));
        public bool? IsChecked
        {
            get => GetValue(IsCheckedProperty) as bool?;
            set => SetValue(IsCheckedProperty, value);
        }

        /// <summary>
        /// Defaults to true, which keeps the getter's unboxing cast valid when unset.
        /// </summary>
        public static readonly DependencyProperty IsCaptionRightHandProperty
            = DependencyProperty.Register(nameof(IsCaptionRightHand), typeof(bool),
                typeof(CaptionCheckBoxView), new FrameworkPropertyMetadata(true));
        public bool IsCaptionRightHand
        {
            get => (bool)GetValue(IsCaptionRightHandProperty);
            set => SetValue(IsCaptionRightHandProperty, value);
        }

        public static readonly RoutedEvent CheckedEvent = EventManager.RegisterRoutedEvent(
            "Checked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CaptionCheckBoxView));
        public event RoutedEventHandler Checked
        {
            add { AddHandler(CheckedEvent, value); }
            remove { RemoveHandler(CheckedEvent, value); }
        }

        public static readonly RoutedEvent UncheckedEvent = EventManager.RegisterRoutedEvent(
            "Unchecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CaptionCheckBoxView));
        public event RoutedEventHandler Unchecked
        {
            add { AddHandler(UncheckedEvent, value); }
            remove { RemoveHandler(UncheckedEvent, value); }
        }

        /// <summary>
        /// Thickness is a value type, so with no metadata both margins default to zero on every
        /// side rather than null.
        /// </summary>
        public static readonly DependencyProperty TickMarginProperty
            = DependencyProperty.Register(nameof(TickMargin), typeof(Thickness), typeof(CaptionCheckBoxView));
        public Thickness TickMargin
        {
            get => (Thickness)GetValue(TickMarginProperty);
            set => SetValue(TickMarginProperty, value);
        }

        public static readonly DependencyProperty CheckBoxRightMarginProperty
        = DependencyProperty.Register(nameof(CheckBoxRightMargin), typeof(Thickness), typeof(CaptionCheckBoxView));
        public Thickness CheckBoxRightMargin
        {
            get => (Thickness)GetValue(CheckBoxRightMarginProperty);
            set => SetValue(CheckBoxRightMarginProperty, value);
        }

        public CaptionCheckBoxView() => InitializeComponent();

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Reuses the inner check box's args, retargeted to this view's event, instead of
            // building new ones.
            e.RoutedEvent = CheckedEvent;
            RaiseEvent(e);
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            e.RoutedEvent = UncheckedEvent;
            RaiseEvent(e);
        }

        public override void OnApplyTemplate()
        {
            // Assigned before calling base so InputControl is already set when the base method
            // runs.
            InputControl = CheckBox;
            base.OnApplyTemplate();
        }
    }
}
