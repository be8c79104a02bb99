/*
 * Defines a text box user control whose settings are all held as WPF dependency properties: its
 * text, brushes, watermark, two commands with their parameters, icon name and size, heights and a
 * control type. Styles, templates and bindings can therefore set and observe each one. Each public
 * property is only a typed wrapper that forwards to GetValue or SetValue on its registered static
 * field. Apart from loading its markup in the constructor, the code-behind reads none of these
 * values and calls none of the commands.
 */
using solvaFen;
using solvaFen.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for ActionTextBox.xaml
    /// </summary>
    public partial class ActionTextBox : UserControl
    {
        public ActionTextBox()
        {
            // InitializeComponent loads the paired markup and must run before any named element
            // from that markup is used.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Keep wrappers like this one as plain GetValue and SetValue calls: XAML assignments and
        /// bindings write the dependency property directly and skip the CLR setter, so any extra
        /// logic placed here would not run for them.
        /// </summary>
        public string Text
        {
            // The as cast never throws, and with no default registered for TextProperty an unset
            // Text reads as null.
            get => GetValue(TextProperty) as string;
            set => SetValue(TextProperty, value);
        }
        public Brush SelectionBrush
        {
            get => GetValue(SelectionBrushProperty) as Brush;
            set => SetValue(SelectionBrushProperty, value);
        }
        public string WatermarkText
        {
            get => GetValue(WatermarkTextProperty) as string;
            set => SetValue(WatermarkTextProperty, value);
        }
        public Brush WatermarkBrush
        {
            get => GetValue(WatermarkBrushProperty) as Brush;
            set => SetValue(WatermarkBrushProperty, value);
        }
        /// <summary>
        /// Typed as DelegateCommand rather than ICommand, so only that type or a subclass can be
        /// stored, and the property system rejects any other value with an exception.
        /// </summary>
        public DelegateCommand ActionCommand
        {
            get => GetValue(ActionCommandProperty) as DelegateCommand;
            set => SetValue(ActionCommandProperty, value);
        }
        public object ActionCommandParameter
        {
            get => GetValue(ActionCommandParameterProperty);
            set => SetValue(ActionCommandParameterProperty, value);
        }

        public DelegateCommand TextChangedCommand
        {
            get => GetValue(TextChangedCommandProperty) as DelegateCommand;
            set => SetValue(TextChangedCommandProperty, value);
        }

        public object TextChangedCommandParameter
        {
            get => GetValue(TextChangedCommandParameterProperty);
            set => SetValue(TextChangedCommandParameterProperty, value);
        }

        public string IconName
        {
            get => GetValue(IconNameProperty) as string;
            set => SetValue(IconNameProperty, value);
        }
        public double IconWidth
        {
            // Unboxing cannot fail because the property is registered as double; without metadata
            // its default is 0.0, so an unset icon width reads as zero.
            get => (double)GetValue(IconWidthProperty);
            set => SetValue(IconWidthProperty, value);
        }
        public double IconHeight
        {
            get => (double)GetValue(IconHeightProperty);
            set => SetValue(IconHeightProperty, value);
        }
        public bool IsActionCommandEnabled
        {
            get => (bool)GetValue(IsActionCommandEnabledProperty);
            set => SetValue(IsActionCommandEnabledProperty, value);
        }
        public double MemoTextBoxHeight
        {
            get => (double)GetValue(MemoTextBoxHeightProperty);
            set => SetValue(MemoTextBoxHeightProperty, value);
        }
        public ControlTypeCode ControlType
        {
            // An unset ControlType reads as the enum's zero value, because the registration
            // supplies no default.
            get => (ControlTypeCode)GetValue(ControlTypeProperty);
            set => SetValue(ControlTypeProperty, value);
        }
        public double TextBoxBottomOffset
        {
            get => (double)GetValue(TextBoxBottomOffsetProperty);
            set => SetValue(TextBoxBottomOffsetProperty, value);
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Each registered name must equal its wrapper's name, and the field must be that name plus
        /// Property, because XAML and bindings find the property by that pairing.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
             DependencyProperty.Register("Text", typeof(string), typeof(ActionTextBox));
        /// <summary>
        /// Brushes.Gray is a shared frozen brush, so a single default instance serves every
        /// ActionTextBox.
        /// </summary>
        public static readonly DependencyProperty SelectionBrushProperty =
             DependencyProperty.Register("SelectionBrush", typeof(Brush), typeof(ActionTextBox), new PropertyMetadata(Brushes.Gray));
        public static readonly DependencyProperty WatermarkTextProperty =
             DependencyProperty.Register("WatermarkText", typeof(string), typeof(ActionTextBox));
        public static readonly DependencyProperty WatermarkBrushProperty =
             DependencyProperty.Register("WatermarkBrush", typeof(Brush), typeof(ActionTextBox), new PropertyMetadata(Brushes.Gray));
        public static readonly DependencyProperty ActionCommandProperty =
             DependencyProperty.Register("ActionCommand", typeof(DelegateCommand), typeof(ActionTextBox));
        public static readonly DependencyProperty ActionCommandParameterProperty =
             DependencyProperty.Register("ActionCommandParameter", typeof(object), typeof(ActionTextBox));
        public static readonly DependencyProperty TextChangedCommandProperty =
             DependencyProperty.Register("TextChangedCommand", typeof(DelegateCommand), typeof(ActionTextBox));
        public static readonly DependencyProperty TextChangedCommandParameterProperty =
             DependencyProperty.Register("TextChangedCommandParameter", typeof(object), typeof(ActionTextBox));
        public static readonly DependencyProperty IconNameProperty =
             DependencyProperty.Register("IconName", typeof(string), typeof(ActionTextBox));
        public static readonly DependencyProperty IconWidthProperty =
             DependencyProperty.Register("IconWidth", typeof(double), typeof(ActionTextBox));
        public static readonly DependencyProperty IconHeightProperty =
             DependencyProperty.Register("IconHeight", typeof(double), typeof(ActionTextBox));
        /// <summary>
        /// Defaults to true, unlike the unset double properties below, which read as 0.0 until they
        /// are given a value.
        /// </summary>
        public static readonly DependencyProperty IsActionCommandEnabledProperty =
             DependencyProperty.Register("IsActionCommandEnabled", typeof(bool), typeof(ActionTextBox), new PropertyMetadata(true));
        public static readonly DependencyProperty MemoTextBoxHeightProperty =
             DependencyProperty.Register("MemoTextBoxHeight", typeof(double), typeof(ActionTextBox));
        public static readonly DependencyProperty ControlTypeProperty =
             DependencyProperty.Register("ControlType", typeof(ControlTypeCode), typeof(ActionTextBox));
        /// <summary>
        /// With no metadata, the bottom offset reads as 0.0 until a caller sets it.
        /// </summary>
        public static readonly DependencyProperty TextBoxBottomOffsetProperty =
             DependencyProperty.Register("TextBoxBottomOffset", typeof(double), typeof(ActionTextBox));
        #endregion
    }
}
