/*
 * Declares the state and layout flags of a captioned input view as dependency properties, so that
 * bindings, styles and triggers can set and observe them. Each CLR property only wraps GetValue
 * and SetValue, and no property has a change callback, so setting one has no effect inside this
 * class. Unless stated in the metadata, defaults are the type defaults: null for the strings and
 * Target, false for the flags, and the zero value of ControlTypeCode.
 */
using System.Windows;
using System.Windows.Controls;
using solvaFen.Enums;

namespace dnView.Views
{
    /// <summary>
    /// Base of the captioned views that hold one input control (text box, combo box, check box,
    /// image, ...): the control's state (read-only, disabled, error, tab stop) and its place in the
    /// detail grid, as dependency properties, so the ControlModel and styles can bind them.
    /// </summary>
    public class BaseCaptionControlView : BaseCaptionView
    {
        /// <summary>
        /// The input control inside the view's template (its text box, combo box, check box).
        /// </summary>
        public Control InputControl { get; set; }

        /// <summary>
        /// Has no metadata, so it is null until set. WPF bindings call SetValue directly, so any
        /// logic placed in a wrapper would not run for bound values.
        /// </summary>
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register(nameof(Id), typeof(string), typeof(BaseCaptionControlView));
        public string Id { get => GetValue(IdProperty) as string; set => SetValue(IdProperty, value); }

        /// <summary>
        /// Before it is set, the value is the enum member for 0.
        /// </summary>
        public static readonly DependencyProperty ControlTypeProperty = DependencyProperty.Register(nameof(ControlType), typeof(ControlTypeCode), typeof(BaseCaptionControlView));
        public ControlTypeCode ControlType { get => (ControlTypeCode)GetValue(ControlTypeProperty); set => SetValue(ControlTypeProperty, value); }

        /// <summary>
        /// The element this control works on, e.g. the view that shows a looked-up text or image.
        /// </summary>
        public static readonly DependencyProperty TargetProperty = DependencyProperty.Register(nameof(Target), typeof(object), typeof(BaseCaptionControlView));
        public object Target { get => GetValue(TargetProperty); set => SetValue(TargetProperty, value); }

        /// <summary>
        /// IsReadOnly, IsDisabled and IsEditable are independent flags; this class does not derive
        /// one from another.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

        public static readonly DependencyProperty IsDisabledProperty = DependencyProperty.Register(nameof(IsDisabled), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsDisabled { get => (bool)GetValue(IsDisabledProperty); set => SetValue(IsDisabledProperty, value); }

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(nameof(IsEditable), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsEditable { get => (bool)GetValue(IsEditableProperty); set => SetValue(IsEditableProperty, value); }

        public static readonly DependencyProperty IsMandatoryProperty = DependencyProperty.Register(nameof(IsMandatory), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsMandatory { get => (bool)GetValue(IsMandatoryProperty); set => SetValue(IsMandatoryProperty, value); }

        /// <summary>
        /// HasError and ErrorMessage are stored separately, so clearing one does not clear the
        /// other.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register(nameof(HasError), typeof(bool), typeof(BaseCaptionControlView));
        public bool HasError { get => (bool)GetValue(HasErrorProperty); set => SetValue(HasErrorProperty, value); }

        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register(nameof(ErrorMessage), typeof(string), typeof(BaseCaptionControlView));
        public string ErrorMessage { get => GetValue(ErrorMessageProperty) as string; set => SetValue(ErrorMessageProperty, value); }

        /// <summary>
        /// Defaults to true, so errors can be shown unless this is turned off.
        /// </summary>
        public static readonly DependencyProperty CanShowValidationErrorProperty = DependencyProperty.Register(nameof(CanShowValidationError), typeof(bool), typeof(BaseCaptionControlView), new PropertyMetadata(true));
        public bool CanShowValidationError { get => (bool)GetValue(CanShowValidationErrorProperty); set => SetValue(CanShowValidationErrorProperty, value); }

        /// <summary>
        /// Defaults to true: the control takes part in tab navigation unless it is turned off.
        /// </summary>
        public static readonly DependencyProperty HasTabStopProperty = DependencyProperty.Register(nameof(HasTabStop), typeof(bool), typeof(BaseCaptionControlView), new PropertyMetadata(true));
        public bool HasTabStop { get => (bool)GetValue(HasTabStopProperty); set => SetValue(HasTabStopProperty, value); }

        /// <summary>
        /// Marks the control of a newly created field, which the detail view can jump to.
        /// </summary>
        public static readonly DependencyProperty IsNewControlProperty = DependencyProperty.Register(nameof(IsNewControl), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsNewControl { get => (bool)GetValue(IsNewControlProperty); set => SetValue(IsNewControlProperty, value); }

        /// <summary>
        /// IsFirstColumn and IsIndented only describe the view's place in the grid; nothing here
        /// computes them.
        /// </summary>
        public static readonly DependencyProperty IsFirstColumnProperty = DependencyProperty.Register(nameof(IsFirstColumn), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsFirstColumn { get => (bool)GetValue(IsFirstColumnProperty); set => SetValue(IsFirstColumnProperty, value); }

        public static readonly DependencyProperty IsIndentedProperty = DependencyProperty.Register(nameof(IsIndented), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsIndented { get => (bool)GetValue(IsIndentedProperty); set => SetValue(IsIndentedProperty, value); }

        public static readonly DependencyProperty IsPreviewProperty = DependencyProperty.Register(nameof(IsPreview), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsPreview { get => (bool)GetValue(IsPreviewProperty); set => SetValue(IsPreviewProperty, value); }

        /// <summary>
        /// Defaults to 1, like Rows, so an unset view takes a single row.
        /// </summary>
        public static readonly DependencyProperty PreviewRowsProperty = DependencyProperty.Register(nameof(PreviewRows), typeof(int), typeof(BaseCaptionControlView), new PropertyMetadata(1));
        public int PreviewRows { get => (int)GetValue(PreviewRowsProperty); set => SetValue(PreviewRowsProperty, value); }

        public static readonly DependencyProperty RowsProperty = DependencyProperty.Register(nameof(Rows), typeof(int), typeof(BaseCaptionControlView), new PropertyMetadata(1));
        public int Rows { get => (int)GetValue(RowsProperty); set => SetValue(RowsProperty, value); }

        /// <summary>
        /// Defaults to false, so a view is shown unless this is set.
        /// </summary>
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register(nameof(IsHidden), typeof(bool), typeof(BaseCaptionControlView));
        public bool IsHidden { get => (bool)GetValue(IsHiddenProperty); set => SetValue(IsHiddenProperty, value); }
    }
}
