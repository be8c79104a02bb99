/*
 * Gives a captioned text box several input modes through dependency properties: plain or
 * multi-line text, memo, date and period, password, and color. It also handles keyboard shortcuts
 * itself. Return or Space on a read-only box that has a DialogAction or ReferenceTableName presses
 * the template's '...' icon button. Return in a single-line, non-editor box moves focus to the
 * next control. The semicolon key fills a date box with the current time, and Alt+Down also
 * presses the icon button. OnApplyTemplate points the base class's InputControl at the TextBox.
 * The Loaded handler may switch on tab input for multi-line boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using pelveRel;
using dnView.Services;
using dnViewFactory;
using solvaFen.Enums;
using ExeStart;

namespace dnView.Views
{
    public partial class CaptionTextBoxView : BaseCaptionTextBoxView
    {
        #region Public Properties and Methods

        #region Control

        /// <summary>
        /// Registered with BaseCaptionView as owner type rather than this class; its default is
        /// TextAlignment.Left.
        /// </summary>
        public static readonly DependencyProperty NumberAlignmentProperty =
            DependencyProperty.Register("NumberAlignment", typeof(TextAlignment), typeof(BaseCaptionView), new PropertyMetadata(TextAlignment.Left));

        public TextAlignment NumberAlignment
        {
            get => (TextAlignment)GetValue(NumberAlignmentProperty);
            set => SetValue(NumberAlignmentProperty, value);
        }

        public static readonly DependencyProperty IsMultiLineProperty =
            DependencyProperty.Register("IsMultiLine", typeof(bool), typeof(CaptionTextBoxView));

        public bool IsMultiLine
        {
            get => (bool)GetValue(IsMultiLineProperty);
            set => SetValue(IsMultiLineProperty, value);
        }

        public static readonly DependencyProperty IconNameProperty =
            DependencyProperty.Register("IconName", typeof(string), typeof(CaptionTextBoxView));

        public string IconName
        {
            get => GetValue(IconNameProperty) as string;
            set => SetValue(IconNameProperty, value);
        }

        public static readonly DependencyProperty CalendarIconNameProperty =
            DependencyProperty.Register("CalendarIconName", typeof(string), typeof(CaptionTextBoxView));

        public string CalendarIconName
        {
            get => GetValue(CalendarIconNameProperty) as string;
            set => SetValue(CalendarIconNameProperty, value);
        }

        public static readonly DependencyProperty DateTimeStringFormatProperty =
            DependencyProperty.Register("DateTimeStringFormat", typeof(string), typeof(CaptionTextBoxView));

        public string DateTimeStringFormat
        {
            get => GetValue(DateTimeStringFormatProperty) as string;
            set => SetValue(DateTimeStringFormatProperty, value);
        }

        public static readonly DependencyProperty ColorIconNameProperty =
            DependencyProperty.Register("ColorIconName", typeof(string), typeof(CaptionTextBoxView));

        public string ColorIconName
        {
            get => GetValue(ColorIconNameProperty) as string;
            set => SetValue(ColorIconNameProperty, value);
        }

        public static readonly DependencyProperty ColorStringProperty =
            DependencyProperty.Register("ColorString", typeof(string), typeof(CaptionTextBoxView));

        public string ColorString
        {
            get => GetValue(ColorStringProperty) as string;
            set => SetValue(ColorStringProperty, value);
        }

        /// <summary>
        /// Defaults to true, so the action button counts as enabled unless something turns it off.
        /// </summary>
        public static readonly DependencyProperty IsActionButtonEnabledProperty =
            DependencyProperty.Register("IsActionButtonEnabled", typeof(bool), typeof(CaptionTextBoxView), new PropertyMetadata(true));

        public bool IsActionButtonEnabled
        {
            get => (bool)GetValue(IsActionButtonEnabledProperty);
            set => SetValue(IsActionButtonEnabledProperty, value);
        }

        #endregion

        #region Date

        public static readonly DependencyProperty IsDateTimeProperty =
            DependencyProperty.Register("IsDateTime", typeof(bool), typeof(CaptionTextBoxView));

        public bool IsDateTime
        {
            get => (bool)GetValue(IsDateTimeProperty);
            set => SetValue(IsDateTimeProperty, value);
        }

        /// <summary>
        /// Collapsed by default, so the period selection takes no layout space until made visible.
        /// </summary>
        public static readonly DependencyProperty DatePeriodSelectionVisibilityProperty =
            DependencyProperty.Register("DatePeriodSelectionVisibility", typeof(Visibility), typeof(CaptionTextBoxView), new PropertyMetadata(Visibility.Collapsed));

        public Visibility DatePeriodSelectionVisibility
        {
            get => (Visibility)GetValue(DatePeriodSelectionVisibilityProperty);
            set => SetValue(DatePeriodSelectionVisibilityProperty, value);
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public static readonly DependencyProperty CalendarCountProperty =
            DependencyProperty.Register("CalendarCount", typeof(int), typeof(CaptionTextBoxView), new PropertyMetadata(1));

        public int CalendarCount
        {
            get => (int)GetValue(CalendarCountProperty);
            set => SetValue(CalendarCountProperty, value);
        }

        public event EventHandler<EventArgs> SelectedDateChanged;

        /// <summary>
        /// Raises SelectedDateChanged with a fresh EventArgs; with no subscribers the call does
        /// nothing. Nothing in this class calls it, so the selection logic that does must invoke
        /// it.
        /// </summary>
        public void InvokeSelectedDateChanged()
        {
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> SelectedPeriodChanged;

        /// <summary>
        /// Works like InvokeSelectedDateChanged, for the period selection.
        /// </summary>
        public void InvokeSelectedPeriodChanged()
        {
            if (SelectedPeriodChanged != null)
            {
                SelectedPeriodChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Secured

        /// <summary>
        /// The change callback raises PasswordTextChanged on every value change, whether it comes
        /// from a binding or from code. Setting the same value again is not a change, so it raises
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty PasswordTextProperty =
            DependencyProperty.Register("PasswordText", typeof(string), typeof(CaptionTextBoxView), new PropertyMetadata((sender, e) => (sender as CaptionTextBoxView).InvokePasswordTextChanged()));


        public string PasswordText
        {
            get => GetValue(PasswordTextProperty) as string;
            set => SetValue(PasswordTextProperty, value);
        }

        public event EventHandler<EventArgs> PasswordTextChanged;

        public void InvokePasswordTextChanged()
        {
            if (PasswordTextChanged != null)
            {
                PasswordTextChanged(this, new EventArgs());
            }
        }

        #endregion

        #region TextBox

        /// <summary>
        /// A double with no default metadata, so it starts at 0.0.
        /// </summary>
        public static readonly DependencyProperty MemoTextBoxHeightProperty =
            DependencyProperty.Register("MemoTextBoxHeight", typeof(double), typeof(CaptionTextBoxView));

        public double MemoTextBoxHeight
        {
            get => (double)GetValue(MemoTextBoxHeightProperty);
            set => SetValue(MemoTextBoxHeightProperty, value);
        }

        #endregion

        #region Color

        public static readonly DependencyProperty ColorPolygonStyleProperty =
            DependencyProperty.Register("ColorPolygonStyle", typeof(Style), typeof(CaptionTextBoxView));

        public Style ColorPolygonStyle
        {
            get => GetValue(ColorPolygonStyleProperty) as Style;
            set => SetValue(ColorPolygonStyleProperty, value);
        }

        #endregion

        #region Offset

        /// <summary>
        /// Defaults to 0.0.
        /// </summary>
        public static readonly DependencyProperty TextBoxBottomOffsetProperty =
            DependencyProperty.Register("TextBoxBottomOffset", typeof(double), typeof(CaptionTextBoxView));

        public double TextBoxBottomOffset
        {
            get => (double)GetValue(TextBoxBottomOffsetProperty);
            set => SetValue(TextBoxBottomOffsetProperty, value);
        }

        #endregion

        #region Memo

        /// <summary>
        /// Note that OnLoaded sets TextBox.AcceptsTab on the inner box directly and does not go
        /// through this property.
        /// </summary>
        public static readonly DependencyProperty AcceptsTabProperty =
            DependencyProperty.Register("AcceptsTab", typeof(bool), typeof(CaptionTextBoxView));

        public bool AcceptsTab
        {
            get => (bool)GetValue(AcceptsTabProperty);
            set => SetValue(AcceptsTabProperty, value);
        }

        #endregion

        #endregion


        #region Native Functionality Overrides

        public CaptionTextBoxView()
        {
            InitializeComponent();

            // Subscribed here, so the check runs each time Loaded fires, which may happen more
            // than once; repeating it only sets the same value again.
            this.Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Affects only boxes whose TextBox accepts Return, and only while the DDws._wsmemotab
            // flag is set. It only ever turns AcceptsTab on, never off.
            if (TextBox.AcceptsReturn && DDws._wsmemotab)
            {
                TextBox.AcceptsTab = true;
            }
        }

        public override void OnApplyTemplate()
        {
            // Assigned before the base call so that InputControl already refers to this view's
            // TextBox while the base applies the template.
            InputControl = TextBox;

            base.OnApplyTemplate();
        }

        /// <summary>
        /// True when the control is read-only, disabled, or both.
        /// </summary>
        internal bool IsControlDisabled => IsReadOnly || IsDisabled;

        /// <summary>
        /// The branches are tried in order and at most one of them applies. A branch that calls
        /// DoIconBtnClick but gets false lets the later branches be tried.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            #region Do IconButton Click

            // When the read-only dialog case applies but the icon button is missing or disabled,
            // Return falls through to the focus move. Editor and multi-line boxes are left alone,
            // so Return inserts a new line there.
            if (e.Key == Key.Return)
            {
                if (TextBox.IsReadOnly && (!string.IsNullOrWhiteSpace(DialogAction) || !string.IsNullOrWhiteSpace(ReferenceTableName)) &&
                    DoIconBtnClick())
                {
                    e.Handled = true;
                }
                else if (ControlType != ControlTypeCode.Editor && !IsMultiLine)
                {
                    e.Handled = true;

                    // Makes Return act like Tab for single-line input; e.Handled is set first, so
                    // the TextBox does not also process the key.
                    InputService.MoveFocusToNextControl();
                }
            }
            else if (e.Key == Key.Space && TextBox.IsReadOnly && (!string.IsNullOrWhiteSpace(DialogAction) || !string.IsNullOrWhiteSpace(ReferenceTableName)) && DoIconBtnClick())
            {
                // Space presses the icon button only under the same read-only dialog conditions as
                // Return; otherwise the later branches are tried.
                e.Handled = true;
            }
            else if (!IsReadOnly && !IsDisabled && e.Key == Key.OemSemicolon && pelveRel.Extensions.In(ControlType, ControlTypeCode.Date, ControlTypeCode.DateTime))
            {
                // Uses the view's IsReadOnly and IsDisabled rather than TextBox.IsReadOnly. Date
                // boxes get the short date text of the current culture. DateTime boxes get the
                // full DateTime.ToString() text, which includes the time.
                Text = ControlType == ControlTypeCode.Date ? DateTime.Now.ToShortDateString() : DateTime.Now.ToString();
                e.Handled = true;
            }
            else if (InputService.IsAltKeyDownHolded() && (e.Key == Key.System ? e.SystemKey : e.Key) == Key.Down && DoIconBtnClick())
            {
                // While Alt is held WPF reports Key.System and puts the real key in SystemKey, so
                // that case is mapped first. Alt+Down only counts as handled if the icon button
                // could be pressed.
                e.Handled = true;
            }

            #endregion

            // Always reached, so the base preview handling runs even after a branch has marked the
            // key handled.
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Manually calls the click event of the '...' (IconBtn) button
        /// </summary>
        private bool DoIconBtnClick()
        {
            Button iconBtn;

            // Succeeds only when IconBtnHolder has a ContentTemplate, a Button is found among its
            // visual children, and that button is enabled. In every other case nothing is clicked
            // and false is returned.
            if (this.IconBtnHolder.ContentTemplate != null && ControlService.GetVisualChild<Button>(this.IconBtnHolder) is Button iconButton && iconButton.IsEnabled)
            {
                iconBtn = iconButton;
                InputService.InvokeFakeClickOnButton(iconBtn);

                return true;
            }

            // False tells OnPreviewKeyDown that no click happened, so the key is not marked
            // handled by that branch.
            return false;
        }

        #endregion
    }
}
