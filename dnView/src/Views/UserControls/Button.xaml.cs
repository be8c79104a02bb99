/*
 * Code-behind for a BaseControl-derived button that adds a style, arbitrary content and a tab-stop
 * flag as dependency properties, alongside the inherited command, state and layout properties.
 */
using System.Windows;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for Button.xaml
    /// </summary>
    public partial class Button : BaseControl
    {
        public Style ButtonStyle
        {
            get => GetValue(ButtonStyleProperty) as Style;
            set => SetValue(ButtonStyleProperty, value);
        }
        /// <summary>
        /// Typed as object, so plain text, UI elements or data objects can all be supplied as
        /// content.
        /// </summary>
        public object ButtonContent
        {
            get => GetValue(ButtonContentProperty);
            set => SetValue(ButtonContentProperty, value);
        }
        public bool HasTabStop
        {
            get => (bool)GetValue(HasTabStopProperty);
            set => SetValue(HasTabStopProperty, value);
        }

        public Button()
        {
            InitializeComponent();
        }

        #region Dependency properties
        public static readonly DependencyProperty ButtonStyleProperty =
             DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(Button));
        public static readonly DependencyProperty ButtonContentProperty =
             DependencyProperty.Register("ButtonContent", typeof(object), typeof(Button));
        /// <summary>
        /// Registered without a default, so HasTabStop reads as false until it is set to true.
        /// </summary>
        public static readonly DependencyProperty HasTabStopProperty =
             DependencyProperty.Register("HasTabStop", typeof(bool), typeof(Button));
        #endregion
    }
}
