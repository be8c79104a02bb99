/*
 * Serves as a shared base UserControl that declares layout flags, state flags, a command with its
 * parameter, a control type and a ControlModel as dependency properties. Button, Link and
 * HorizontalWrapPanel derive from it and inherit them. The getters cast or unbox straight from the
 * property system, so the registered types and defaults below decide what an unset property reads
 * as.
 */
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Not partial and without InitializeComponent, so it has no markup of its own; each derived
    /// control loads its own.
    /// </summary>
    public class BaseControl : UserControl
    {
        public bool IsFirstColumn
        {
            get => (bool)GetValue(IsFirstColumnProperty);
            set => SetValue(IsFirstColumnProperty, value);
        }
        public bool IsIndented
        {
            get => (bool)GetValue(IsIndentedProperty);
            set => SetValue(IsIndentedProperty, value);
        }
        public bool IsPreview
        {
            get => (bool)GetValue(IsPreviewProperty);
            set => SetValue(IsPreviewProperty, value);
        }
        public DelegateCommand Command
        {
            get => GetValue(CommandProperty) as DelegateCommand;
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        public ControlTypeCode ControlType
        {
            get => (ControlTypeCode)GetValue(ControlTypeProperty);
            set => SetValue(ControlTypeProperty, value);
        }
        public ControlModel ControlModel
        {
            // A direct cast is used, so an unset ControlModel reads as null instead of throwing.
            get => (ControlModel)GetValue(ControlModelProperty);
            set => SetValue(ControlModelProperty, value);
        }
        public bool IsDisabled
        {
            get => (bool)GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }
        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        #region Dependency Properties
        /// <summary>
        /// IsFirstColumn, IsPreview and IsActive default to true, while IsIndented and IsDisabled
        /// default to false. No FrameworkPropertyMetadataOptions are passed, so this metadata adds
        /// no layout invalidation or value inheritance over plain PropertyMetadata.
        /// </summary>
        public static readonly DependencyProperty IsFirstColumnProperty =
             DependencyProperty.Register("IsFirstColumn", typeof(bool), typeof(BaseControl), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty IsIndentedProperty =
             DependencyProperty.Register("IsIndented", typeof(bool), typeof(BaseControl));
        public static readonly DependencyProperty IsPreviewProperty =
             DependencyProperty.Register("IsPreview", typeof(bool), typeof(BaseControl), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty CommandProperty =
             DependencyProperty.Register("Command", typeof(DelegateCommand), typeof(BaseControl));
        public static readonly DependencyProperty CommandParameterProperty =
             DependencyProperty.Register("CommandParameter", typeof(object), typeof(BaseControl));
        /// <summary>
        /// A separate registration from ActionTextBox.ControlTypeProperty: the two are distinct
        /// properties that only share a name and a type.
        /// </summary>
        public static readonly DependencyProperty ControlTypeProperty =
             DependencyProperty.Register("ControlType", typeof(ControlTypeCode), typeof(BaseControl));
        public static readonly DependencyProperty ControlModelProperty =
             DependencyProperty.Register("ControlModel", typeof(ControlModel), typeof(BaseControl));
        public static readonly DependencyProperty IsDisabledProperty =
             DependencyProperty.Register("IsDisabled", typeof(bool), typeof(BaseControl));
        public static readonly DependencyProperty IsActiveProperty =
             DependencyProperty.Register("IsActive", typeof(bool), typeof(BaseControl), new FrameworkPropertyMetadata(true));

        #endregion
    }
}
