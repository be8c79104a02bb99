/*
 * Exposes a dialog's type and the styles for its icon rectangle and text box as dependency
 * properties for the XAML to bind to.
 */
using System.Windows;
using System.Windows.Controls;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Views.Dialogs
{
    public partial class DialogView : UserControl
    {
        #region Public Properties and Methods

        /// <summary>
        /// Defaults to DialogTypeCode.None until a type is set.
        /// </summary>
        public static readonly DependencyProperty DialogTypeProperty =
            DependencyProperty.Register("DialogType", typeof(DialogTypeCode), typeof(DialogView), new PropertyMetadata(DialogTypeCode.None));

        public DialogTypeCode DialogType
        {
            get => (DialogTypeCode)GetValue(DialogTypeProperty);
            set => SetValue(DialogTypeProperty, value);
        }

        /// <summary>
        /// The style properties have no default, so each is null until bound.
        /// </summary>
        public static readonly DependencyProperty IconRectangleStyleProperty =
        DependencyProperty.Register("IconRectangleStyle", typeof(Style), typeof(DialogView));

        public Style IconRectangleStyle
        {
            get => GetValue(IconRectangleStyleProperty) as Style;
            set => SetValue(IconRectangleStyleProperty, value);
        }


        public static readonly DependencyProperty TextBoxStyleProperty =
        DependencyProperty.Register("TextBoxStyle", typeof(Style), typeof(DialogView));

        public Style TextBoxStyle
        {
            get => GetValue(TextBoxStyleProperty) as Style;
            set => SetValue(TextBoxStyleProperty, value);
        }

        #endregion
        
        public DialogView()
        {
            InitializeComponent();
        }
    }
}
