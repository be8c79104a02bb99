/*
 * Provides a templated WPF window base whose behaviour is driven mostly through dependency
 * properties, so view models can control it by binding. Assigning Message, Question or Warning
 * opens a dialog through DialogService, after which the property clears itself; yes/no and
 * OK/Cancel answers land in MessageDialogResult, while CanClose and AlertWhenClosing drive closing
 * with an optional confirmation. The lifecycle overrides run in a fixed order: OnInitialized
 * merges the layout and colour dictionaries, OnSourceInitialized installs a native message hook
 * and restores per-window sizes and placement keyed by Id, OnContentRendered looks up the maximize
 * button, and OnClosing saves those settings again. On Windows 11 the hook makes the templated
 * maximize button answer hit tests like the system one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using pelveRel;
using zaldeTra;
using zaldeTra.Services;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;


namespace dnView.Controls
{
    /// <summary>
    /// A Window whose template supplies the named parts; of them only PART_Maximize is looked up by
    /// this class, in OnContentRendered, and the snap-layout handling does nothing while it is
    /// missing. The static constructor points the default style key at this type, so the theme
    /// style for MentionWindow is applied rather than the plain Window style.
    /// </summary>
    [TemplatePart(Name = "PART_TitleBar", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_Icon", Type = typeof(System.Windows.Controls.Image))]
    [TemplatePart(Name = "PART_Title", Type = typeof(TextBlock))]
    [TemplatePart(Name = "PART_Content", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_Maximize", Type = typeof(Button))]
    public class MentionWindow : Window
    {
        /// <summary>
        /// Key under which the encoded window placement is stored in the per-window settings;
        /// OnClosing writes it and OnSourceInitialized reads it back.
        /// </summary>
        private const string _windowPlacementSettingsKey = "WindowPlacement";


        #region Properties und Membervariablen

        /// <summary>
        /// Set by OnClosing when a close starts and cleared again when that close is cancelled;
        /// CanCloseProperty_Changed checks it so that Close is not called while a close is already
        /// running.
        /// </summary>
        public bool IsClosing { get; private set; }

        /// <summary>
        /// Key for the per-window settings in WindowUserSettingsService and for the timing calls. A
        /// blank Id skips loading and saving of layout and placement, and the value "UNDEFINED"
        /// makes the window close itself once its content has rendered.
        /// </summary>
        public string Id
        {
            get => GetValue(IdProperty) as string;
            set => SetValue(IdProperty, value);
        }

        public Style HeaderBorderStyle
        {
            get => GetValue(HeaderBorderStyleProperty) as Style;
            set => SetValue(HeaderBorderStyleProperty, value);
        }

        public Brush ButtonBorderBrush
        {
            get => GetValue(ButtonBorderBrushProperty) as Brush;
            set => SetValue(ButtonBorderBrushProperty, value);
        }

        public Brush ButtonBorderHoverBrush
        {
            get => GetValue(ButtonBorderHoverBrushProperty) as Brush;
            set => SetValue(ButtonBorderHoverBrushProperty, value);
        }

        public Brush CloseButtonBorderHoverBrush
        {
            get => GetValue(CloseButtonBorderHoverBrushProperty) as Brush;
            set => SetValue(CloseButtonBorderHoverBrushProperty, value);
        }

        public Thickness ButtonBorderThickness
        {
            get => (Thickness)GetValue(ButtonBorderThicknessProperty);
            set => SetValue(ButtonBorderThicknessProperty, value);
        }

        public GridLength SplitterContentWidth
        {
            get => (GridLength)GetValue(SplitterContentWidthProperty);
            set => SetValue(SplitterContentWidthProperty, value);
        }

        /// <summary>
        /// Width of the left content area. The registered default is one star, but once a non-blank
        /// Id is set OnSourceInitialized replaces it with a pixel width: the stored number, or 400
        /// when none parses.
        /// </summary>
        public GridLength LeftContentWidth
        {
            get => (GridLength)GetValue(LeftContentWidthProperty);
            set => SetValue(LeftContentWidthProperty, value);
        }

        /// <summary>
        /// Height share of the left content area, always restored as a star value, so a stored 2
        /// becomes 2*.
        /// </summary>
        public GridLength LeftContentHeight
        {
            get => (GridLength)GetValue(LeftContentHeightProperty);
            set => SetValue(LeftContentHeightProperty, value);
        }

        public Style LeftContentBorderStyle
        {
            get => GetValue(LeftContentBorderStyleProperty) as Style;
            set => SetValue(LeftContentBorderStyleProperty, value);
        }

        public Style RightContentBorderStyle
        {
            get => GetValue(RightContentBorderStyleProperty) as Style;
            set => SetValue(RightContentBorderStyleProperty, value);
        }

        public Style FullContentBorderStyle
        {
            get => GetValue(FullContentBorderStyleProperty) as Style;
            set => SetValue(FullContentBorderStyleProperty, value);
        }

        public Style FooterBorderStyle
        {
            get => GetValue(FooterBorderStyleProperty) as Style;
            set => SetValue(FooterBorderStyleProperty, value);
        }

        public Style FooterTextBlockStyle
        {
            get => GetValue(FooterTextBlockStyleProperty) as Style;
            set => SetValue(FooterTextBlockStyleProperty, value);
        }

        public Style StatusBarBorderStyle
        {
            get => GetValue(StatusBarBorderStyleProperty) as Style;
            set => SetValue(StatusBarBorderStyleProperty, value);
        }

        public UserModel User
        {
            get => GetValue(UserProperty) as UserModel;
            set => SetValue(UserProperty, value);
        }

        /// <summary>
        /// Copies the user's alignment setting into TableAlignment whenever a UserModel with
        /// Settings is assigned. Setting User to null, or to a user without Settings, leaves
        /// TableAlignment at its previous value.
        /// </summary>
        private protected static void UserPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MentionWindow mentionWindow && e.NewValue is UserModel userModel && userModel.Settings is not null)
            {
                d.SetValue(TableAlignmentProperty, userModel.Settings.Alignment);
            }
        }


        public string ErrorMessageTitle
        {
            get => GetValue(ErrorMessageTitleProperty) as string;
            set => SetValue(ErrorMessageTitleProperty, value);
        }

        public string InfoMessageTitle
        {
            get => GetValue(InfoMessageTitleProperty) as string;
            set => SetValue(InfoMessageTitleProperty, value);
        }

        /// <summary>
        /// Turns an assignment to Message into a dialog: an Exception or an IDDreturn is shown as
        /// an error under ErrorMessageTitle, a string as information under InfoMessageTitle, and
        /// any other type shows nothing. In every non-null case the property is then set back to
        /// null; that second change re-enters this callback with null, which the first check skips.
        /// WPF calls back only when the value changes, so this reset is what lets the same message
        /// be shown again by the next assignment.
        /// </summary>
        private static void MessageProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MentionWindow mentionWindow && e.NewValue is not null)
            {
                if (e.NewValue is Exception || e.NewValue is IDDreturn)
                {
                    DialogService.Show(mentionWindow, e.NewValue, DialogTypeCode.Error, mentionWindow.GetValue(ErrorMessageTitleProperty) as string);
                }
                else if (e.NewValue is string infoMessage)
                {
                    DialogService.Show(mentionWindow, infoMessage, DialogTypeCode.Info, mentionWindow.GetValue(InfoMessageTitleProperty) as string);
                }
                mentionWindow.SetValue(MessageProperty, null);
            }
        }

        /// <summary>
        /// Assigning a value raises a dialog through MessageProperty_Changed; once the dialog has
        /// returned, reading the property gives null, because that callback clears it.
        /// </summary>
        public object Message
        {
            get => GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        /// <summary>
        /// Shows a yes/no dialog for a non-null question and stores its result in
        /// MessageDialogResult before clearing Question. Both happen inside the SetValue call that
        /// assigned the question, so a caller can read MessageDialogResult right after assigning
        /// Question, as OnClosing does. Clearing also makes the same text ask again on the next
        /// assignment.
        /// </summary>
        private static void QuestionProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MentionWindow mentionWindow && e.NewValue is string question)
            {
                mentionWindow.SetValue(MessageDialogResultProperty, DialogService.Show(mentionWindow, question, DialogTypeCode.YesNo));
                mentionWindow.SetValue(QuestionProperty, null);
            }
        }

        public string Question
        {
            get => GetValue(QuestionProperty) as string;
            set => SetValue(QuestionProperty, value);
        }


        /// <summary>
        /// Same flow as the question, but with an OK/Cancel dialog. It writes to the same
        /// MessageDialogResult, so whichever question or warning was answered last decides what
        /// that property holds.
        /// </summary>
        private static void WarningProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MentionWindow mentionWindow && e.NewValue is string warning)
            {
                mentionWindow.SetValue(MessageDialogResultProperty, DialogService.Show(mentionWindow, warning, DialogTypeCode.OkCancel));
                mentionWindow.SetValue(WarningProperty, null);
            }
        }

        public string Warning
        {
            get => GetValue(WarningProperty) as string;
            set => SetValue(WarningProperty, value);
        }

        /// <summary>
        /// Result of the last question or warning dialog. OnClosing treats only false as a refusal;
        /// true or null let the close continue, and after a refusal the value is reset to null.
        /// </summary>
        public bool? MessageDialogResult
        {
            get => GetValue(MessageDialogResultProperty) as bool?;
            set => SetValue(MessageDialogResultProperty, value);
        }

        /// <summary>
        /// Text asked as a yes/no question by OnClosing when AlertWhenClosing is true.
        /// </summary>
        public string ClosingAlert
        {
            get => GetValue(ClosingAlertProperty) as string;
            set => SetValue(ClosingAlertProperty, value);
        }

        /// <summary>
        /// Closes the window when CanClose turns true, unless a close is already under way. A
        /// cancelled close sets CanClose back to false in OnClosing; without that reset a second
        /// assignment of true would not be a change and would never reach this callback. Exceptions
        /// from Close are logged and not rethrown, so the code that set CanClose does not see them.
        /// </summary>
        private static void CanCloseProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newValueIsTrue = (e.NewValue is bool newValue && newValue);

            if (d is MentionWindow mentionWindow && !mentionWindow.IsClosing && newValueIsTrue)
            {
                try
                {
                    mentionWindow.Close();
                }
                catch (Exception ex)
                {
                    Logger<MentionWindow>.Error(ex);
                }
            }
        }
        public bool CanClose
        {
            get => (bool)GetValue(CanCloseProperty);
            set => SetValue(CanCloseProperty, value);
        }

        /// <summary>
        /// When true, OnClosing asks ClosingAlert as a yes/no question before letting the window
        /// close.
        /// </summary>
        public bool AlertWhenClosing
        {
            get => (bool)GetValue(AlertWhenClosingProperty);
            set => SetValue(AlertWhenClosingProperty, value);
        }

        public LayoutSizeCode LayoutSize
        {
            get => (LayoutSizeCode)GetValue(LayoutSizeProperty);
            set => SetValue(LayoutSizeProperty, value);
        }

        /// <summary>
        /// Runs only when the value differs from the previous one, so the registered default Normal
        /// never reaches it; for that reason OnInitialized also applies the current value itself.
        /// </summary>
        private static void LayoutSizeProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as MentionWindow).SetLayoutSize((LayoutSizeCode)e.NewValue);

        public AlignmentCode TableAlignment
        {
            get => (AlignmentCode)GetValue(TableAlignmentProperty);
            set => SetValue(TableAlignmentProperty, value);
        }

        public ColorSchemeCode ColorScheme
        {
            get => (ColorSchemeCode)GetValue(ColorSchemeProperty);
            set => SetValue(ColorSchemeProperty, value);
        }

        /// <summary>
        /// Like the layout size, this fires only on a real change, so the default Minimal is loaded
        /// by OnInitialized and not here.
        /// </summary>
        private static void ColorSchemeProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as MentionWindow).SetColorScheme((ColorSchemeCode)e.NewValue);

        public bool IsWaitCursorEnabled
        {
            get => (bool)GetValue(IsWaitCursorEnabledProperty);
            set => SetValue(IsWaitCursorEnabledProperty, value);
        }

        /// <summary>
        /// True disables the window and sets a wait cursor; false clears the override and enables
        /// the window again, undoing the steps in reverse order. Mouse.OverrideCursor is static and
        /// covers the whole application, so clearing it here also clears a wait cursor set by
        /// another window.
        /// </summary>
        private static void IsWaitCursorEnabledProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool && (bool)e.NewValue)
            {
                (d as Window).IsEnabled = false;
                //muss vor Mouse.OverrideCursor auf IsEnabled = false gesetzt werden
                Mouse.OverrideCursor = Cursors.Wait;
            }
            else
            {
                Mouse.OverrideCursor = null;
                (d as Window).IsEnabled = true;
            }
        }

        public bool IsModal
        {
            get => (bool)GetValue(IsModalProperty);
            set => SetValue(IsModalProperty, value);
        }

        /// <summary>
        /// Maps true to CanResize and false to NoResize. The registered default true does not
        /// invoke this callback, so until the property changes, ResizeMode keeps the value Window
        /// itself starts with.
        /// </summary>
        private static void IsResizableProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MentionWindow mentionWindow)
            {
                mentionWindow.ResizeMode = (e.NewValue is bool && (bool)e.NewValue) ? ResizeMode.CanResize : ResizeMode.NoResize;
            }
        }

        public bool IsResizable
        {
            get => (bool)GetValue(IsResizableProperty);
            set => SetValue(IsResizableProperty, value);
        }

        public Brush TitleBarBackgroundBrush
        {
            get => GetValue(TitleBarBackgroundBrushProperty) as Brush;
            set => SetValue(TitleBarBackgroundBrushProperty, value);
        }

        public Brush TitleBarForegroundBrush
        {
            get => GetValue(TitleBarForegroundBrushProperty) as Brush;
            set => SetValue(TitleBarForegroundBrushProperty, value);
        }

        /// <summary>
        /// The normal-state foreground, background and border brushes are what
        /// ResetMaximizeStyleProperties writes back onto the maximize button after HandleSnapLayout
        /// has painted a hover or press.
        /// </summary>
        public Brush ButtonForegroundBrush
        {
            get => GetValue(ButtonForegroundBrushProperty) as Brush;
            set => SetValue(ButtonForegroundBrushProperty, value);
        }


        public Brush ButtonBackgroundBrush
        {
            get => GetValue(ButtonBackgroundBrushProperty) as Brush;
            set => SetValue(ButtonBackgroundBrushProperty, value);
        }

        /// <summary>
        /// The hover and pressed brushes are set directly on the maximize button by
        /// HandleSnapLayout on Windows 11, because the button does not get WPF mouse input there.
        /// </summary>
        public Brush ButtonHoverBackgroundBrush
        {
            get => GetValue(ButtonHoverBackgroundBrushProperty) as Brush;
            set => SetValue(ButtonHoverBackgroundBrushProperty, value);
        }

        public Brush ButtonHoverForegroundBrush
        {
            get => GetValue(ButtonHoverForegroundBrushProperty) as Brush;
            set => SetValue(ButtonHoverForegroundBrushProperty, value);
        }

        public Brush ButtonIsPressedBackgroundBrush
        {
            get => GetValue(ButtonIsPressedBackgroundBrushProperty) as Brush;
            set => SetValue(ButtonIsPressedBackgroundBrushProperty, value);
        }

        public Brush ButtonIsPressedForegroundBrush
        {
            get => GetValue(ButtonIsPressedForegroundBrushProperty) as Brush;
            set => SetValue(ButtonIsPressedForegroundBrushProperty, value);
        }

        public Brush CloseButtonHoverBackgroundBrush
        {
            get => GetValue(CloseButtonHoverBackgroundBrushProperty) as Brush;
            set => SetValue(CloseButtonHoverBackgroundBrushProperty, value);
        }

        public Brush CloseButtonHoverForegroundBrush
        {
            get => GetValue(CloseButtonHoverForegroundBrushProperty) as Brush;
            set => SetValue(CloseButtonHoverForegroundBrushProperty, value);
        }

        public Brush CloseButtonIsPressedBackgroundBrush
        {
            get => GetValue(CloseButtonIsPressedBackgroundBrushProperty) as Brush;
            set => SetValue(CloseButtonIsPressedBackgroundBrushProperty, value);
        }

        public Brush CloseButtonIsPressedForegroundBrush
        {
            get => GetValue(CloseButtonIsPressedForegroundBrushProperty) as Brush;
            set => SetValue(CloseButtonIsPressedForegroundBrushProperty, value);
        }

        public string MaximizeToolTipText
        {
            get => GetValue(MaximizeToolTipTextProperty) as string;
            set => SetValue(MaximizeToolTipTextProperty, value);
        }

        public string MinimizeToolTipText
        {
            get => GetValue(MinimizeToolTipTextProperty) as string;
            set => SetValue(MinimizeToolTipTextProperty, value);
        }

        public string RestoreToolTipText
        {
            get => GetValue(RestoreToolTipTextProperty) as string;
            set => SetValue(RestoreToolTipTextProperty, value);
        }

        public string CloseToolTipText
        {
            get => GetValue(CloseToolTipTextProperty) as string;
            set => SetValue(CloseToolTipTextProperty, value);
        }

        public TextAlignment TitleBarTextAlignment
        {
            get => (TextAlignment)GetValue(TitleBarTextAlignmentProperty);
            set => SetValue(TitleBarTextAlignmentProperty, value);
        }

        /// <summary>
        /// Native window handle, filled in by OnSourceInitialized. It is zero until then, and while
        /// it stays zero no message hook is installed and no settings are restored.
        /// </summary>
        public IntPtr Handle
        {
            get => (IntPtr)GetValue(HandleProperty);
            set => SetValue(HandleProperty, value);
        }

        public bool HasMessage
        {
            get => (bool)GetValue(HasMessageProperty);
            set => SetValue(HasMessageProperty, value);
        }

        public bool IsSearchMode
        {
            get => (bool)GetValue(IsSearchModeProperty);
            set => SetValue(IsSearchModeProperty, value);
        }

        /// <summary>
        /// Restored from XML in OnSourceInitialized and serialized back in OnClosing under the key
        /// "LayeredGridSettings".
        /// </summary>
        public LayeredGridSettingsModel LayeredGridSettings
        {
            get => (LayeredGridSettingsModel)GetValue(LayeredGridSettingsProperty);
            set => SetValue(LayeredGridSettingsProperty, value);
        }

        public InputBindingCollection Input
        {
            get => GetValue(InputsProperty) as InputBindingCollection;
            set => SetValue(InputsProperty, value);
        }

        /// <summary>
        /// Adds each binding of the newly assigned collection to the element's own InputBindings,
        /// so keys declared through the Input property act on the window. Bindings added from an
        /// earlier collection stay in place when a new one is assigned.
        /// </summary>
        private protected static void InputsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement uiElement)
            {
                foreach (InputBinding inputBinding in e.NewValue as InputBindingCollection)
                {
                    uiElement.InputBindings.Add(inputBinding);
                }
            }
        }
        #endregion

        /// <summary>
        /// Properties registered with a callback in their metadata run code here when they change;
        /// the others only carry values for the template, styles and bindings.
        /// </summary>
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty HeaderBorderStyleProperty = DependencyProperty.Register("HeaderBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonBorderBrushProperty = DependencyProperty.Register("ButtonBorderBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonBorderHoverBrushProperty = DependencyProperty.Register("ButtonBorderHoverBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseButtonBorderHoverBrushProperty = DependencyProperty.Register("CloseButtonBorderHoverBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonBorderThicknessProperty = DependencyProperty.Register("ButtonBorderThickness", typeof(Thickness), typeof(MentionWindow), new PropertyMetadata());
        /// <summary>
        /// Default widths: the splitter column is 16 pixels, and the left content starts at one
        /// star until OnSourceInitialized sets its restored width.
        /// </summary>
        public static readonly DependencyProperty SplitterContentWidthProperty = DependencyProperty.Register("SplitterContentWidth", typeof(GridLength), typeof(MentionWindow), new PropertyMetadata(new GridLength(16)));
        public static readonly DependencyProperty LeftContentWidthProperty = DependencyProperty.Register("LeftContentWidth", typeof(GridLength), typeof(MentionWindow), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        public static readonly DependencyProperty LeftContentHeightProperty = DependencyProperty.Register("LeftContentHeight", typeof(GridLength), typeof(MentionWindow), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        public static readonly DependencyProperty LeftContentBorderStyleProperty = DependencyProperty.Register("LeftContentBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty RightContentBorderStyleProperty = DependencyProperty.Register("RightContentBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty FullContentBorderStyleProperty = DependencyProperty.Register("FullContentBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty FooterBorderStyleProperty = DependencyProperty.Register("FooterBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty FooterTextBlockStyleProperty = DependencyProperty.Register("FooterTextBlockStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty StatusBarBorderStyleProperty = DependencyProperty.Register("StatusBarBorderStyle", typeof(Style), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty UserProperty = DependencyProperty.Register("User", typeof(UserModel), typeof(MentionWindow), new PropertyMetadata(null, UserPropertyChanged));
        public static readonly DependencyProperty ErrorMessageTitleProperty = DependencyProperty.Register("ErrorMessageTitle", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty InfoMessageTitleProperty = DependencyProperty.Register("InfoMessageTitle", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(object), typeof(MentionWindow), new PropertyMetadata(null, MessageProperty_Changed));
        public static readonly DependencyProperty QuestionProperty = DependencyProperty.Register("Question", typeof(string), typeof(MentionWindow), new PropertyMetadata(null, QuestionProperty_Changed));
        public static readonly DependencyProperty WarningProperty = DependencyProperty.Register("Warning", typeof(string), typeof(MentionWindow), new PropertyMetadata(null, WarningProperty_Changed));
        public static readonly DependencyProperty MessageDialogResultProperty = DependencyProperty.Register("MessageDialogResult", typeof(bool?), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ClosingAlertProperty = DependencyProperty.Register("ClosingAlert", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        /// <summary>
        /// Default false, so the first assignment of true is a change and closes the window.
        /// </summary>
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool), typeof(MentionWindow), new PropertyMetadata(false, CanCloseProperty_Changed));
        public static readonly DependencyProperty AlertWhenClosingProperty = DependencyProperty.Register("AlertWhenClosing", typeof(bool), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty LayoutSizeProperty = DependencyProperty.Register("LayoutSize", typeof(LayoutSizeCode), typeof(MentionWindow), new PropertyMetadata(LayoutSizeCode.Normal, LayoutSizeProperty_Changed));
        public static readonly DependencyProperty TableAlignmentProperty = DependencyProperty.Register("TableAlignment", typeof(AlignmentCode), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ColorSchemeProperty = DependencyProperty.Register("ColorScheme", typeof(ColorSchemeCode), typeof(MentionWindow), new PropertyMetadata(ColorSchemeCode.Minimal, ColorSchemeProperty_Changed));
        /// <summary>
        /// This metadata gives only a callback, so the default is the bool default, false, and the
        /// window starts enabled with no override cursor.
        /// </summary>
        public static readonly DependencyProperty IsWaitCursorEnabledProperty = DependencyProperty.Register("IsWaitCursorEnabled", typeof(bool), typeof(MentionWindow), new PropertyMetadata(IsWaitCursorEnabledProperty_Changed));
        public static readonly DependencyProperty IsModalProperty = DependencyProperty.Register("IsModal", typeof(bool), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty IsResizableProperty = DependencyProperty.Register("IsResizable", typeof(bool), typeof(MentionWindow), new PropertyMetadata(true, IsResizableProperty_Changed));
        public static readonly DependencyProperty TitleBarBackgroundBrushProperty = DependencyProperty.Register("TitleBarBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty TitleBarForegroundBrushProperty = DependencyProperty.Register("TitleBarForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonForegroundBrushProperty = DependencyProperty.Register("ButtonForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonBackgroundBrushProperty = DependencyProperty.Register("ButtonBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonHoverBackgroundBrushProperty = DependencyProperty.Register("ButtonHoverBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonHoverForegroundBrushProperty = DependencyProperty.Register("ButtonHoverForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonIsPressedBackgroundBrushProperty = DependencyProperty.Register("ButtonIsPressedBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty ButtonIsPressedForegroundBrushProperty = DependencyProperty.Register("ButtonIsPressedForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseButtonHoverBackgroundBrushProperty = DependencyProperty.Register("CloseButtonHoverBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseButtonHoverForegroundBrushProperty = DependencyProperty.Register("CloseButtonHoverForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseButtonIsPressedBackgroundBrushProperty = DependencyProperty.Register("CloseButtonIsPressedBackgroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseButtonIsPressedForegroundBrushProperty = DependencyProperty.Register("CloseButtonIsPressedForegroundBrush", typeof(Brush), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty MaximizeToolTipTextProperty = DependencyProperty.Register("MaximizeToolTipText", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty MinimizeToolTipTextProperty = DependencyProperty.Register("MinimizeToolTipText", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty RestoreToolTipTextProperty = DependencyProperty.Register("RestoreToolTipText", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty CloseToolTipTextProperty = DependencyProperty.Register("CloseToolTipText", typeof(string), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty TitleBarTextAlignmentProperty = DependencyProperty.Register("TitleBarTextAlignment", typeof(TextAlignment), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty HandleProperty = DependencyProperty.Register("Handle", typeof(IntPtr), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty HasMessageProperty = DependencyProperty.Register("HasMessage", typeof(bool), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty IsSearchModeProperty = DependencyProperty.Register("IsSearchMode", typeof(bool), typeof(MentionWindow), new PropertyMetadata());
        public static readonly DependencyProperty LayeredGridSettingsProperty = DependencyProperty.Register("LayeredGridSettings", typeof(LayeredGridSettingsModel), typeof(MentionWindow), new PropertyMetadata());
        /// <summary>
        /// Registered under the name "Input", matching the CLR property, so XAML and bindings refer
        /// to it as Input.
        /// </summary>
        public static readonly DependencyProperty InputsProperty = DependencyProperty.Register("Input", typeof(InputBindingCollection), typeof(MentionWindow), new PropertyMetadata(null, InputsPropertyChanged));

        /// <summary>
        /// The template's maximize button, looked up in OnContentRendered. It is null before that
        /// point and when the template has no such part, and HandleSnapLayout and
        /// ResetMaximizeStyleProperties then do nothing.
        /// </summary>
        private Button PART_Maximize;
        /// <summary>
        /// Evaluated once per process when the type is first used. Build 22000 is the first Windows
        /// 11 build, so older systems never enter the snap-layout handling.
        /// </summary>
        private static readonly bool IsWindows11 = RegistryService.GetWindowsVersionOSBuild() >= 22000;
        /// <summary>
        /// Set when a non-client press lands on the maximize button and cleared when a message
        /// arrives outside it. A release counts as a click only while it is set, so a press that
        /// starts elsewhere and ends on the button does nothing.
        /// </summary>
        private bool _cursorHitInMaximize = false;

        static MentionWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionWindow), new FrameworkPropertyMetadata(typeof(MentionWindow)));
        }

        /// <summary>
        /// Only event wiring happens here; setup that depends on the template or the native handle
        /// waits for OnInitialized, OnSourceInitialized and OnContentRendered.
        /// </summary>
        public MentionWindow()
        {
            ContentRendered += MentionWindow_ContentRendered;
            Unloaded += MentionWindow_Unloaded;
        }

        /// <summary>
        /// On unload the ContentRendered handler is detached, the application settings are saved,
        /// and SetProcessWorkingSetSize is called for the current process with -1 for both sizes.
        /// The per-window settings are written earlier, in OnClosing.
        /// </summary>
        private void MentionWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            ContentRendered -= MentionWindow_ContentRendered;

            WindowUserSettingsService.SaveApplicationSettings();

            IntPtr pHandle = WindowService.GetCurrentProcess();
            WindowService.SetProcessWorkingSetSize(pHandle, -1, -1);

        }

        /// <summary>
        /// Runs inside base.OnContentRendered, before the override's own code. It stops the STARTUP
        /// measurement for this Id and closes a window whose Id is still "UNDEFINED"; the rest of
        /// OnContentRendered still runs after that Close call returns.
        /// </summary>
        private void MentionWindow_ContentRendered(object sender, EventArgs e)
        {
            string windowId = GetValue(IdProperty) as string;

            ExeStart.AppZeitmessung.Stop(windowId, "STARTUP");

            // wenn nicht gesetzt
            if (windowId == "UNDEFINED")
            {
                Close();
            }
        }

        /// <summary>
        /// Sets the XAML language from the UI culture so that culture-aware formatting in bindings
        /// follows it, then merges the layout and colour dictionaries for the current property
        /// values. These explicit calls are needed because the change callbacks never run for
        /// default values. A value set before this point has already added its dictionary through
        /// its callback, so that dictionary is added once more here.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag);

            SetLayoutSize((LayoutSizeCode)GetValue(LayoutSizeProperty));
            SetColorScheme((ColorSchemeCode)GetValue(ColorSchemeProperty));

            base.OnInitialized(e);
        }
        /// <summary>
        /// Runs once the native window exists and before it is shown. It stores the handle, hooks
        /// WindowProc into the message loop and, for a non-blank Id, restores the left content
        /// sizes, the layered grid settings and the window placement saved by OnClosing.
        /// ShowInTaskbar is set to true at the end whether or not anything was restored.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            string windowId = GetValue(IdProperty) as string;

            ExeStart.AppZeitmessung.Start(windowId, nameof(MentionWindow));

            base.OnSourceInitialized(e);

            SetValue(HandleProperty, WindowService.GetWindowHandle(this));

            if (Handle != IntPtr.Zero)
            {
                // Without this hook neither the min/max handling nor the Windows 11 snap-layout
                // support runs.
                HwndSource hwndSource = HwndSource.FromHwnd(Handle);
                hwndSource.AddHook(WindowProc);

                string id = GetValue(IdProperty) as string;

                if (!string.IsNullOrWhiteSpace(id))
                {
                    // Keys of the returned dictionary are property names, as written by OnClosing;
                    // a missing key or an unparsable number falls back to the default given next
                    // to it.
                    Dictionary<string, string> settings = WindowUserSettingsService
                        .Get(WindowUserSettingsService.Context.Window, id);

                    if (settings.ContainsKey(LeftContentWidthProperty.Name)
                        && double.TryParse(settings[LeftContentWidthProperty.Name], out double nr))
                    {
                        // A stored 350 becomes a fixed 350-pixel width. The fallback 400 is also
                        // in pixels, unlike the one-star registered default.
                        SetValue(LeftContentWidthProperty, new GridLength(nr));
                    }
                    else
                    {
                        SetValue(LeftContentWidthProperty, new GridLength(400));
                    }

                    if (settings.ContainsKey(LeftContentHeightProperty.Name)
                        && double.TryParse(settings[LeftContentHeightProperty.Name], out double h))
                    {
                        SetValue(LeftContentHeightProperty, new GridLength(h, GridUnitType.Star));
                    }
                    else
                    {
                        SetValue(LeftContentHeightProperty, new GridLength(1, GridUnitType.Star));
                    }

                    try
                    {
                        // Deserializes the stored XML or starts with an empty model. A corrupt
                        // entry lands in the catch below, where the failure is logged and a fresh
                        // model is set instead.
                        SetValue(LayeredGridSettingsProperty, settings.ContainsKey(nameof(LayeredGridSettings))
                            ? XmlDeSerializer.Deserialize(settings[nameof(LayeredGridSettings)], typeof(LayeredGridSettingsModel), nameof(LayeredGridSettings)) : new LayeredGridSettingsModel());
                    }
                    catch (Exception ex)
                    {
                        Logger<MentionWindow>.Error(ex.Message);
                        SetValue(LayeredGridSettingsProperty, new LayeredGridSettingsModel());
                    }

                    // The main grid of a WindowView is told to apply its settings only after
                    // LayeredGridSettings has been set just above.
                    if (this is WindowView wView)
                    {
                        wView.MainLayeredGrid.ApplySettings();
                    }

                    // A saved placement is decoded from base64 to XML and applied to the handle; a
                    // failure is logged and leaves the window where it is. When no placement was
                    // saved, or an empty one was stored, the window sizes its width to its content
                    // instead.
                    if (settings.ContainsKey(_windowPlacementSettingsKey) && !string.IsNullOrWhiteSpace(settings[_windowPlacementSettingsKey]))
                    {
                        try
                        {
                            string placementInfo = WindowService.GetPlacementXmlFromBase64String(settings[_windowPlacementSettingsKey]);
                            WindowService.SetPlacement((IntPtr)GetValue(HandleProperty), placementInfo);
                        }
                        catch (Exception ex)
                        {
                            Logger<MentionWindow>.Error(ex);
                        }
                    }
                    else
                    {
                        SizeToContent = SizeToContent.Width;
                    }

                    // Checked after any saved placement has been applied, so while the
                    // ExeStart.DDws flag is set, SetWindowPositionToFoxPro decides the final
                    // position.
                    if (ExeStart.DDws._wspositioninvfphauptfenster)
                    {
                        WindowService.SetWindowPositionToFoxPro(this);
                    }
                }
            }

            // Also reached for windows with no handle or no Id, so every window ends up shown in
            // the taskbar.
            SetValue(ShowInTaskbarProperty, true);

            ExeStart.AppZeitmessung.Stop(windowId, nameof(MentionWindow));
        }

        /// <summary>
        /// For a user whose Settings allow saving, hands those settings to UserSettingsXmlService
        /// once the view has rendered; the null-conditional check skips users without Settings. The
        /// maximize button is looked up only here, so until content has rendered the hook ignores
        /// the snap-layout messages.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            if (GetValue(UserProperty) is UserModel userModel && userModel.Settings?.CanSave == true)
            {
                UserSettingsXmlService.SetUserSettingsXmlOnViewStart(userModel.Settings);
            }

            PART_Maximize = GetTemplateChild("PART_Maximize") as Button;
        }

        /// <summary>
        /// Message hook installed in OnSourceInitialized. WM_GETMINMAXINFO (0x24) is passed to
        /// WindowService.WmGetMinMaxInfo with its lParam, and handled is left false so default
        /// processing runs as well. The non-client hit-test, button-down and button-up messages
        /// (0x84, 0xA1, 0xA2) go to HandleSnapLayout, but only on Windows 11. Every other message
        /// is returned unhandled with zero.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr ret = IntPtr.Zero;

            switch (msg)
            {
                case 0x24:
                    {
                        WindowService.WmGetMinMaxInfo(hwnd, lParam);
                        handled = false;
                        break;
                    }
                case 0x84:
                case 0xA1:
                case 0xA2:
                    {
                        if (IsWindows11)
                        {
                            ret = HandleSnapLayout(msg, lParam, ref handled);
                        }
                        break;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Makes the templated maximize button behave like the system one for Windows 11 snap
        /// layouts. Answering the hit test with HTMAXBUTTON (9) while the cursor is over the button
        /// lets Windows treat that area as the maximize button and show its snap-layout flyout. The
        /// mouse messages over that area then go to non-client handling instead of the WPF button.
        /// The method therefore paints the hover and pressed states itself and, when a release
        /// follows a press on the button, raises the button's click through InputService.
        /// </summary>
        private IntPtr HandleSnapLayout(int message, IntPtr lParam, ref bool handled)
        {
            IntPtr ret = IntPtr.Zero;

            if (PART_Maximize != null)
            {
                // The cursor position arrives packed in lParam in screen pixels: the low 16 bits
                // are x and the next 16 bits are y. A point at x 1200, y 40 arrives as (40 << 16) |
                // 1200.
                int x = (short)(lParam.ToInt64() & 0xFFFF);
                // Both words are signed, so positions left of or above the primary screen stay
                // negative.
                int y = (short)((lParam.ToInt64() >> 16) & 0xFFFF);

                // Only the horizontal DPI scale is read, and it is used for both dimensions. An
                // unusable NaN or zero scale falls back to 1, which means 96 DPI.
                double dpiScale = VisualTreeHelper.GetDpi(this).DpiScaleX;

                if (double.IsNaN(dpiScale) || dpiScale == 0)
                    dpiScale = 1;

                // PointToScreen already returns device pixels, while Width and Height are
                // device-independent and are scaled here. At 150 percent, a 46 by 32 button whose
                // top-left is at screen point (1000, 0) covers x 1000 to 1069 and y 0 to 48.
                Rect buttonRect = new Rect(
                    PART_Maximize.PointToScreen(new Point(0, 0)),
                    new Size(PART_Maximize.Width * dpiScale, PART_Maximize.Height * dpiScale)
                );

                // Handled is set only inside the button. For the other messages WPF and Windows
                // keep their normal non-client behaviour, and the returned value is ignored.
                if (buttonRect.Contains(new Point(x, y)))
                {
                    // While a press is pending, the pressed colours stay in place instead of being
                    // replaced by the hover colours on each following hit test.
                    if (!_cursorHitInMaximize)
                    {
                        PART_Maximize.Background = ButtonHoverBackgroundBrush;
                        PART_Maximize.Foreground = ButtonHoverForegroundBrush;
                        PART_Maximize.BorderBrush = ButtonBorderHoverBrush;
                    }

                    handled = true;

                    // A press records the hit and switches to the pressed colours. A release
                    // counts as a click only when such a press was recorded, and the colours are
                    // reset before the click is raised.
                    if (message == 0xA1)
                    {
                        _cursorHitInMaximize = true;
                        PART_Maximize.Background = ButtonIsPressedBackgroundBrush;
                        PART_Maximize.Foreground = ButtonIsPressedForegroundBrush;
                    }
                    else if (message == 0xA2 && _cursorHitInMaximize)
                    {
                        ResetMaximizeStyleProperties();
                        InputService.InvokeFakeClickOnButton(PART_Maximize);
                    }
                }
                else
                {
                    // Any of the three messages arriving outside the button drops a pending press
                    // and restores the normal brushes, so the hover look ends as soon as the
                    // cursor leaves.
                    _cursorHitInMaximize = false;
                    ResetMaximizeStyleProperties();
                }

                // Set for every hit test while the button exists, but it takes effect only when
                // handled was set above.
                if (message == 0x84)
                {
                    ret = new IntPtr(9);
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the normal-state brushes back onto the maximize button, undoing the hover and
        /// pressed colours set by HandleSnapLayout; with no button it does nothing.
        /// </summary>
        private void ResetMaximizeStyleProperties()
        {
            if (PART_Maximize != null)
            {
                PART_Maximize.Background = ButtonBackgroundBrush;
                PART_Maximize.Foreground = ButtonForegroundBrush;
                PART_Maximize.BorderBrush = ButtonBorderBrush;
            }
        }

        /// <summary>
        /// Records this window as WindowService.CurrentActivatedWindow and subscribes
        /// WindowService.SetCurrentActivatedWindowToNullWhenReferenzedWindowCloses to this window's
        /// Closed event. The subscription is made again on every activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            WindowService.CurrentActivatedWindow = this;
            WindowService.CurrentActivatedWindow.Closed += WindowService.SetCurrentActivatedWindowToNullWhenReferenzedWindowCloses;
        }

        /// <summary>
        /// Closes in three steps: an optional confirmation, the base Closing event, then saving the
        /// per-window settings when the close was not cancelled. IsClosing is raised first, so a
        /// CanClose change during the dialog does not start a nested Close. While IsClosing is
        /// true, a further call to this method does nothing, not even raising Closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!IsClosing)
            {
                IsClosing = true;

                if (GetValue(AlertWhenClosingProperty) is bool && (bool)GetValue(AlertWhenClosingProperty))
                {
                    // Assigning the text shows the yes/no dialog through QuestionProperty_Changed,
                    // which stores the answer before this call returns. If ClosingAlert is null,
                    // no dialog appears and the check below sees whatever result
                    // MessageDialogResult already held.
                    SetValue(QuestionProperty, GetValue(ClosingAlertProperty) as string);

                    // Only an explicit false cancels. The close is then called off, the state is
                    // reset so a later close can ask again, and the stored answer is cleared so it
                    // cannot decide the next attempt.
                    if (GetValue(MessageDialogResultProperty) is bool && !(bool)GetValue(MessageDialogResultProperty))
                    {
                        e.Cancel = true;
                        IsClosing = false;
                        SetValue(CanCloseProperty, false);
                        SetValue(MessageDialogResultProperty, null);
                    }
                    else
                    {
                        base.OnClosing(e);
                    }
                }
                else
                {
                    base.OnClosing(e);
                }

                // Besides a refused confirmation, e.Cancel may also have been set by a Closing
                // handler raised from base.OnClosing.
                if (!e.Cancel)
                {
                    // Settings are saved only for a window with a non-blank Id, the same condition
                    // under which OnSourceInitialized restores them.
                    if (GetValue(IdProperty) is string id && !string.IsNullOrWhiteSpace(id))
                    {
                        ExeStart.AppZeitmessung.Start(id, "MentionWindow.SaveSettings");

                        // The lengths are stored as raw numbers without their unit. On load the
                        // width comes back as pixels and the height as a star value, the units
                        // that loading gives them.
                        Dictionary<string, object> settings = new()
                        {
                            { LeftContentWidthProperty.Name, ((GridLength)GetValue(LeftContentWidthProperty)).Value },
                            { LeftContentHeightProperty.Name, ((GridLength)GetValue(LeftContentHeightProperty)).Value },
                            { nameof(LayeredGridSettings), XmlDeSerializer.Serialize(GetValue(LayeredGridSettingsProperty), nameof(LayeredGridSettings)) }
                        };

                        // Reading the placement may fail. An empty string is stored in that case,
                        // which OnSourceInitialized later treats as no saved placement.
                        try
                        {
                            string placementInfo = WindowService.GetPlacement((IntPtr)GetValue(HandleProperty));
                            settings[_windowPlacementSettingsKey] = WindowService.ConvertPlacementXmlToBase64String(placementInfo);
                        }
                        catch
                        {
                            settings[_windowPlacementSettingsKey] = string.Empty;
                        }

                        // Written under the same Id and context that OnSourceInitialized reads
                        // from.
                        WindowUserSettingsService.Save(WindowUserSettingsService.Context.Window, id, settings);

                        ExeStart.AppZeitmessung.Stop(id, "MentionWindow.SaveSettings");
                        ((TryFindResource("DetailView") as CaptionDetailView)?.ItemsControl)?.Items?.DetachFromSourceCollection();
                    }
                }
                else
                {
                    // A cancelled close, also one cancelled by a Closing handler, resets the state
                    // as after a "no", so that a later attempt closes normally.
                    IsClosing = false;
                    SetValue(CanCloseProperty, false);
                }
            }
        }

        /// <summary>
        /// Loads a bitmap from the Resources/Icons folder of the dnView assembly and makes it the
        /// window icon; "edit.png", for example, loads Resources/Icons/edit.png from that assembly.
        /// A null or blank name leaves the icon unchanged.
        /// </summary>
        public void SetIcon(string iconFile)
        {
            if (!string.IsNullOrWhiteSpace(iconFile))
            {
                ExeStart.AppZeitmessung.Start("TEST", "SetIcon");
                SetValue(IconProperty, new BitmapImage(new Uri("pack://application:,,,/dnView;component/Resources/Icons/" + iconFile, UriKind.Absolute)));
                ExeStart.AppZeitmessung.Stop("TEST", "SetIcon");
            }
        }

        /// <summary>
        /// Merges the style dictionary for the size: Small loads Config.StyleFileSmallLayoutSizeUri
        /// and every other value loads the normal one. The dictionary is added on top of those
        /// already merged, and WPF searches merged dictionaries from the last added backwards, so
        /// the newest choice wins for keys that both define.
        /// </summary>
        protected void SetLayoutSize(LayoutSizeCode layoutSize)
        {
            ExeStart.AppZeitmessung.Start("TEST", "SetLayoutSize");

            switch (layoutSize)
            {
                case LayoutSizeCode.Small:
                    Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = Config.StyleFileSmallLayoutSizeUri });
                    break;
                default:
                    Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = Config.StyleFileNormalLayoutSizeUri });
                    break;
            }

            ExeStart.AppZeitmessung.Stop("TEST", "SetLayoutSize");
        }

        /// <summary>
        /// Maps the scheme to a file name and merges Styles/&lt;name&gt;Color.xaml from the dnView
        /// assembly: Dark gives DarkColor.xaml, Mention gives MentionColor.xaml, and any other
        /// value gives MinimalColor.xaml. As with the layout size, each call adds another
        /// dictionary on top, and the latest one wins lookups.
        /// </summary>
        protected void SetColorScheme(ColorSchemeCode colorScheme)
        {
            string file;

            switch (colorScheme)
            {
                case ColorSchemeCode.Mention: file = "Mention"; break;
                case ColorSchemeCode.Dark: file = "Dark"; break;
                default: file = "Minimal"; break; //ColorSchemeCode.Minimal & ColorSchemeCode.Default
            }

            ExeStart.AppZeitmessung.Start("TEST", "SetColorScheme");

            Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/dnView;component/Styles/" + file + "Color.xaml", UriKind.Absolute) });

            ExeStart.AppZeitmessung.Stop("TEST", "SetColorScheme");
        }
    }
}
