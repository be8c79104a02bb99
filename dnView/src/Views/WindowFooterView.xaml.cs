/*
 * Holds the values the footer's XAML draws on: a UserModel, a border brush, a set of
 * DelegateCommand slots, style slots for captions and buttons, a list of ControlModel items and
 * several flags. Each is a dependency property, so bindings and styles set in XAML reach it
 * directly, and the CLR wrappers only pass through GetValue and SetValue. The code-behind runs
 * none of the commands itself. After load, it queues a background-priority lookup of a named
 * element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using dnView.Services;
using solvaFen;
using solvaFen.Models;
using log4net;
using Microsoft.Win32;

namespace dnView.Views
{
    public partial class WindowFooterView : UserControl
    {
        /// <summary>
        /// All fields except IsModeIconVisible are registered without metadata. Reference values
        /// therefore start as null, and flags as false, until a binding or setter supplies them.
        /// </summary>
        public static readonly DependencyProperty UserProperty = DependencyProperty.Register(nameof(User), typeof(UserModel), typeof(WindowFooterView));
        public static readonly DependencyProperty PositiveBorderBrushProperty = DependencyProperty.Register(nameof(PositiveBorderBrush), typeof(Brush), typeof(WindowFooterView));
        /// <summary>
        /// There are eight command slots. Each stays null until the owner binds it, and nothing in
        /// this class executes any of them.
        /// </summary>
        public static readonly DependencyProperty SelectCommandProperty = DependencyProperty.Register(nameof(SelectCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register(nameof(ButtonCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty ConfirmCommandProperty = DependencyProperty.Register(nameof(ConfirmCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty AffirmCommandProperty = DependencyProperty.Register(nameof(AffirmCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty SaveCommandProperty = DependencyProperty.Register(nameof(SaveCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(nameof(CancelCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty DenyCommandProperty = DependencyProperty.Register(nameof(DenyCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        public static readonly DependencyProperty LookupCommandProperty = DependencyProperty.Register(nameof(LookupCommand), typeof(DelegateCommand), typeof(WindowFooterView));
        /// <summary>
        /// IsDialog and FocusOnConfirm are plain flags that default to false. This class reads
        /// neither, so their effect lies wholly in whatever binds to them.
        /// </summary>
        public static readonly DependencyProperty IsDialogProperty = DependencyProperty.Register(nameof(IsDialog), typeof(bool), typeof(WindowFooterView));
        /// <summary>
        /// The style slots hold no value until set; nothing here creates a default style.
        /// </summary>
        public static readonly DependencyProperty SaveButtonStyleProperty = DependencyProperty.Register(nameof(SaveButtonStyle), typeof(Style), typeof(WindowFooterView));
        public static readonly DependencyProperty CancelButtonStyleProperty = DependencyProperty.Register(nameof(CancelButtonStyle), typeof(Style), typeof(WindowFooterView));
        public static readonly DependencyProperty ModeIconButtonStyleProperty = DependencyProperty.Register(nameof(ModeIconButtonStyle), typeof(Style), typeof(WindowFooterView));
        /// <summary>
        /// This is the only field with a default value: the mode-icon flag starts true and must be
        /// set to false explicitly.
        /// </summary>
        public static readonly DependencyProperty IsModeIconVisibleProperty = DependencyProperty.Register(nameof(IsModeIconVisible), typeof(bool), typeof(WindowFooterView), new PropertyMetadata(true));
        /// <summary>
        /// Registered under the name Controls, which is the name bindings use, while the field
        /// itself is referenced as ControlsPropery.
        /// </summary>
        public static readonly DependencyProperty ControlsPropery = DependencyProperty.Register(nameof(Controls), typeof(IList<ControlModel>), typeof(WindowFooterView));
        public static readonly DependencyProperty FocusOnConfirmProperty = DependencyProperty.Register(nameof(FocusOnConfirm), typeof(bool), typeof(WindowFooterView));
        public static readonly DependencyProperty CaptionStyleProperty = DependencyProperty.Register(nameof(CaptionStyle), typeof(Style), typeof(WindowFooterView));
        public static readonly DependencyProperty CaptionTextBlockStyleProperty = DependencyProperty.Register(nameof(CaptionTextBlockStyle), typeof(Style), typeof(WindowFooterView));

        public UserModel User
        {
            // The as cast turns an unset value into null rather than throwing.
            get { return GetValue(UserProperty) as UserModel; }
            set { SetValue(UserProperty, value); }
        }

        public Brush PositiveBorderBrush
        {
            get { return GetValue(PositiveBorderBrushProperty) as Brush; }
            set { SetValue(PositiveBorderBrushProperty, value); }
        }

        public DelegateCommand SelectCommand
        {
            get { return GetValue(SelectCommandProperty) as DelegateCommand; }
            set { SetValue(SelectCommandProperty, value); }
        }

        public DelegateCommand ButtonCommand
        {
            get { return GetValue(ButtonCommandProperty) as DelegateCommand; }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public DelegateCommand ConfirmCommand
        {
            get { return GetValue(ConfirmCommandProperty) as DelegateCommand; }
            set { SetValue(ConfirmCommandProperty, value); }
        }

        public DelegateCommand AffirmCommand
        {
            get { return GetValue(AffirmCommandProperty) as DelegateCommand; }
            set { SetValue(AffirmCommandProperty, value); }
        }

        public DelegateCommand SaveCommand
        {
            get { return GetValue(SaveCommandProperty) as DelegateCommand; }
            set { SetValue(SaveCommandProperty, value); }
        }

        public DelegateCommand CancelCommand
        {
            get { return GetValue(CancelCommandProperty) as DelegateCommand; }
            set { SetValue(CancelCommandProperty, value); }
        }

        public DelegateCommand DenyCommand
        {
            get { return GetValue(DenyCommandProperty) as DelegateCommand; }
            set { SetValue(DenyCommandProperty, value); }
        }

        public DelegateCommand LookupCommand
        {
            get { return GetValue(LookupCommandProperty) as DelegateCommand; }
            set { SetValue(LookupCommandProperty, value); }
        }

        public bool IsDialog
        {
            // The direct cast works because a bool property registered without metadata defaults
            // to false, never null.
            get { return (bool)GetValue(IsDialogProperty); }
            set { SetValue(IsDialogProperty, value); }
        }

        public Style SaveButtonStyle
        {
            get { return GetValue(SaveButtonStyleProperty) as Style; }
            set { SetValue(SaveButtonStyleProperty, value); }
        }

        public Style CancelButtonStyle
        {
            get { return GetValue(CancelButtonStyleProperty) as Style; }
            set { SetValue(CancelButtonStyleProperty, value); }
        }

        public Style ModeIconButtonStyle
        {
            get { return GetValue(ModeIconButtonStyleProperty) as Style; }
            set { SetValue(ModeIconButtonStyleProperty, value); }
        }

        public bool IsModeIconVisible
        {
            get { return (bool)GetValue(IsModeIconVisibleProperty); }
            set { SetValue(IsModeIconVisibleProperty, value); }
        }

        public IList<ControlModel> Controls
        {
            // Returns the list object held by the property, not a copy. Adding to or removing from
            // it raises no property change.
            get { return GetValue(ControlsPropery) as IList<ControlModel>; }
            set { SetValue(ControlsPropery, value); }
        }

        public bool FocusOnConfirm
        {
            get { return (bool)GetValue(FocusOnConfirmProperty); }
            set { SetValue(FocusOnConfirmProperty, value); }
        }

        public Style CaptionStyle
        {
            get { return GetValue(CaptionStyleProperty) as Style; }
            set { SetValue(CaptionStyleProperty, value); }
        }

        public Style CaptionTextBlockStyle
        {
            get { return GetValue(CaptionTextBlockStyleProperty) as Style; }
            set { SetValue(CaptionTextBlockStyleProperty, value); }
        }

        /// <summary>
        /// The element name handed to FindName once the footer has loaded.
        /// </summary>
        private const string _buttonContent = "beenden";

        /// <summary>
        /// Only loads the XAML; every property keeps its registered default until the owner sets
        /// it.
        /// </summary>
        public WindowFooterView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            // The base template work runs first, before the Loaded handler is attached.
            base.OnApplyTemplate();

            Loaded += (object sender, RoutedEventArgs eventArguments) =>
            {
                // Background priority places the check behind the dispatcher's higher-priority
                // layout and render work.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The check goes on only if the named element is a ContentControl that is not
                    // collapsed and whose Content is a Button.
                    if (FindName(_buttonContent) is ContentControl contentControl && contentControl.Visibility != Visibility.Collapsed && contentControl.Content is Button button)
                    {
                    }
                }), System.Windows.Threading.DispatcherPriority.Background);
            };
        }
    }
}
