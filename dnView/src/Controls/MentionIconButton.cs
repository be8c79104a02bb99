/*
 * Extends Button with an icon taken from a Canvas resource, a set of styling flags, and an
 * optional mode in which a left click opens the button's ContextMenu. Setting IconName looks the
 * name up as a resource, which the constructor makes reachable by merging
 * IconResourceService.SharedDictionary into the button's own resources, and stores the result in
 * Icon. In the left-click mode, OnClick positions and opens the menu and raises
 * IsContextMenuOnLeftClickOpen, the Closed handler attached in OnLoaded lowers it again, and
 * right-button-up is marked handled so the right button does not open the same menu.
 */
using dnView.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Controls
{
    public class MentionIconButton : Button
    {
        /// <summary>
        /// This class reads only IconName, ShowsContextMenuOnLeftClick and the two context menu
        /// offsets, and writes only Icon and IsContextMenuOnLeftClickOpen; the other properties
        /// just hold values for whatever binds to them.
        /// </summary>
        public static readonly DependencyProperty IconProperty;
        public static readonly DependencyProperty IconBrushProperty;
        public static readonly DependencyProperty IconNameProperty;
        public static readonly DependencyProperty IconWidthProperty;
        public static readonly DependencyProperty IconHeightProperty;
        public static readonly DependencyProperty IsFirstProperty;
        public static readonly DependencyProperty IsLastProperty;
        public static readonly DependencyProperty IsIconProperty;
        public static readonly DependencyProperty IsSlimProperty;
        public static readonly DependencyProperty IsLowProperty;
        public static readonly DependencyProperty IsInverseProperty;
        public static readonly DependencyProperty IsErrorProperty;
        public static readonly DependencyProperty ShowsContextMenuOnLeftClickProperty;
        public static readonly DependencyProperty HorizontalContextMenuOffsetProperty;
        public static readonly DependencyProperty VerticalContextMenuOffsetProperty;
        public static readonly DependencyProperty HorizontalIconAlignmentProperty;
        public static readonly DependencyProperty VerticalIconAlignmentProperty;
        public static readonly DependencyProperty CornerRadiusProperty;
        /// <summary>
        /// The key stays private, so only this class can set IsContextMenuOnLeftClickOpen; the
        /// public property exposes it read-only for triggers or bindings.
        /// </summary>
        private static readonly DependencyPropertyKey IsContextMenuOnLeftClickOpenPropertyKey;
        public static readonly DependencyProperty IsContextMenuOnLeftClickOpenProperty;

        public Canvas Icon
        {
            get => GetValue(IconProperty) as Canvas;
            set => SetValue(IconProperty, value);
        }

        public Brush IconBrush
        {
            get => GetValue(IconBrushProperty) as Brush;
            set => SetValue(IconBrushProperty, value);
        }

        /// <summary>
        /// Runs only when IconName actually changes, so assigning the same name again does not
        /// repeat the lookup.
        /// </summary>
        private static void IconNameProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as MentionIconButton).SetIcon(e.NewValue as string);

        public string IconName
        {
            get => GetValue(IconNameProperty) as string;
            set => SetValue(IconNameProperty, value);
        }

        public double IconWidth
        {
            get => (double)GetValue(IconWidthProperty);
            set => SetValue(IconWidthProperty, value);
        }

        public double IconHeight
        {
            get => (double)GetValue(IconHeightProperty);
            set => SetValue(IconHeightProperty, value);
        }

        public bool IsFirst
        {
            get => (bool)GetValue(IsFirstProperty);
            set => SetValue(IsFirstProperty, value);
        }

        public bool IsLast
        {
            get => (bool)GetValue(IsLastProperty);
            set => SetValue(IsLastProperty, value);
        }

        public bool IsIcon
        {
            get => (bool)GetValue(IsIconProperty);
            set => SetValue(IsIconProperty, value);
        }

        public bool IsSlim
        {
            get => (bool)GetValue(IsSlimProperty);
            set => SetValue(IsSlimProperty, value);
        }

        public bool IsLow
        {
            get => (bool)GetValue(IsLowProperty);
            set => SetValue(IsLowProperty, value);
        }

        public bool IsInverse
        {
            get => (bool)GetValue(IsInverseProperty);
            set => SetValue(IsInverseProperty, value);
        }

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

        public bool ShowsContextMenuOnLeftClick
        {
            get => (bool)GetValue(ShowsContextMenuOnLeftClickProperty);
            set => SetValue(ShowsContextMenuOnLeftClickProperty, value);
        }

        public double HorizontalContextMenuOffset
        {
            get => (double)GetValue(HorizontalContextMenuOffsetProperty);
            set => SetValue(HorizontalContextMenuOffsetProperty, value);
        }

        public double VerticalContextMenuOffset
        {
            get => (double)GetValue(VerticalContextMenuOffsetProperty);
            set => SetValue(VerticalContextMenuOffsetProperty, value);
        }

        public HorizontalAlignment HorizontalIconAlignment
        {
            get => (HorizontalAlignment)GetValue(HorizontalIconAlignmentProperty);
            set => SetValue(HorizontalIconAlignmentProperty, value);
        }

        public VerticalAlignment VerticalIconAlignment
        {
            get => (VerticalAlignment)GetValue(VerticalIconAlignmentProperty);
            set => SetValue(VerticalIconAlignmentProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public bool IsContextMenuOnLeftClickOpen
        {
            get => (bool)GetValue(IsContextMenuOnLeftClickOpenProperty);
            protected set => SetValue(IsContextMenuOnLeftClickOpenPropertyKey, value);
        }

        static MentionIconButton()
        {
            IconProperty = DependencyProperty.Register("Icon", typeof(Canvas), typeof(MentionIconButton));
            // IconBrush defaults to Brushes.Black; IconWidth and IconHeight have no metadata and
            // start at 0.
            IconBrushProperty = DependencyProperty.Register("IconBrush", typeof(Brush), typeof(MentionIconButton), new FrameworkPropertyMetadata(Brushes.Black));
            IconNameProperty = DependencyProperty.Register("IconName", typeof(string), typeof(MentionIconButton), new FrameworkPropertyMetadata(IconNameProperty_Changed));
            IconWidthProperty = DependencyProperty.Register("IconWidth", typeof(double), typeof(MentionIconButton));
            IconHeightProperty = DependencyProperty.Register("IconHeight", typeof(double), typeof(MentionIconButton));
            IsFirstProperty = DependencyProperty.Register("IsFirst", typeof(bool), typeof(MentionIconButton));
            IsLastProperty = DependencyProperty.Register("IsLast", typeof(bool), typeof(MentionIconButton));
            IsIconProperty = DependencyProperty.Register("IsIcon", typeof(bool), typeof(MentionIconButton));
            IsSlimProperty = DependencyProperty.Register("IsSlim", typeof(bool), typeof(MentionIconButton));
            IsLowProperty = DependencyProperty.Register("IsLow", typeof(bool), typeof(MentionIconButton));
            IsInverseProperty = DependencyProperty.Register("IsInverse", typeof(bool), typeof(MentionIconButton));
            IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(MentionIconButton));
            ShowsContextMenuOnLeftClickProperty = DependencyProperty.Register("ShowsContextMenuOnLeftClick", typeof(bool), typeof(MentionIconButton));
            HorizontalContextMenuOffsetProperty = DependencyProperty.Register("HorizontalContextMenuOffset", typeof(double), typeof(MentionIconButton));
            VerticalContextMenuOffsetProperty = DependencyProperty.Register("VerticalContextMenuOffset", typeof(double), typeof(MentionIconButton));
            // Icon alignments default to Center; every other bool and double registered here
            // starts at false or 0.
            HorizontalIconAlignmentProperty = DependencyProperty.Register("HorizontalIconAlignment", typeof(HorizontalAlignment), typeof(MentionIconButton), new PropertyMetadata(HorizontalAlignment.Center));
            VerticalIconAlignmentProperty = DependencyProperty.Register("VerticalIconAlignment", typeof(VerticalAlignment), typeof(MentionIconButton), new PropertyMetadata(VerticalAlignment.Center));
            CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(MentionIconButton));
            IsContextMenuOnLeftClickOpenPropertyKey = DependencyProperty.RegisterReadOnly("IsContextMenuOnLeftClickOpen", typeof(bool), typeof(MentionIconButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
            IsContextMenuOnLeftClickOpenProperty = IsContextMenuOnLeftClickOpenPropertyKey.DependencyProperty;

            // Points the default style key at this type, so the theme style keyed by
            // MentionIconButton is used instead of Button's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionIconButton), new FrameworkPropertyMetadata(typeof(MentionIconButton)));
        }

        /// <summary>
        /// Merging the shared dictionary into each instance puts its keys in this button's own
        /// resource scope, so SetIcon can resolve icon names even when no ancestor defines them.
        /// </summary>
        public MentionIconButton() => Resources.MergedDictionaries.Add(IconResourceService.SharedDictionary);

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // OnLoaded needs ContextMenu and ShowsContextMenuOnLeftClick already applied; by the
            // time Loaded fires, values from markup are in place.
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The reset handler is attached only if the left-click mode is on and a ContextMenu
            // exists at load; with a menu assigned or the mode switched on later,
            // IsContextMenuOnLeftClickOpen is never set back to false.
            if (GetValue(ShowsContextMenuOnLeftClickProperty) is bool && (bool)GetValue(ShowsContextMenuOnLeftClickProperty) && GetValue(ContextMenuProperty) is ContextMenu contextMenu)
                contextMenu.Closed += (object s, RoutedEventArgs args) => SetValue(IsContextMenuOnLeftClickOpenPropertyKey, false);
        }

        protected override void OnPreviewMouseRightButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonUp(e);

            // WPF opens a ContextMenu on the right button's up event, so marking the preview
            // handled in left-click mode keeps the right button from opening it; with the mode off
            // the event passes on unchanged.
            e.Handled = GetValue(ShowsContextMenuOnLeftClickProperty) is bool && (bool)GetValue(ShowsContextMenuOnLeftClickProperty);
        }

        protected override void OnClick()
        {
            base.OnClick();

            if (GetValue(ShowsContextMenuOnLeftClickProperty) is bool && (bool)GetValue(ShowsContextMenuOnLeftClickProperty) && GetValue(ContextMenuProperty) is ContextMenu contextMenu)
            {
                // A ContextMenu lives in its own popup tree and does not inherit the button's
                // DataContext, so it is copied over before opening for the menu items' bindings to
                // work.
                contextMenu.SetValue(DataContextProperty, GetValue(DataContextProperty));
                contextMenu.SetValue(ContextMenu.PlacementTargetProperty, this);
                // Offsets are the button's rendered size plus the extra offsets; e.g. ActualWidth
                // 40 with HorizontalContextMenuOffset -40 gives a horizontal offset of 0, and
                // ActualHeight 24 with VerticalContextMenuOffset 2 gives 26.
                contextMenu.SetValue(ContextMenu.HorizontalOffsetProperty, (double)GetValue(ActualWidthProperty) + (double)GetValue(HorizontalContextMenuOffsetProperty));
                contextMenu.SetValue(ContextMenu.VerticalOffsetProperty, (double)GetValue(ActualHeightProperty) + (double)GetValue(VerticalContextMenuOffsetProperty));
                // Opening comes last, so the menu appears with its target, data context and
                // offsets already set.
                contextMenu.SetValue(ContextMenu.IsOpenProperty, true);

                // Set after base.OnClick, so Click handlers still see the flag as it was before
                // this click.
                SetValue(IsContextMenuOnLeftClickOpenPropertyKey, true);
            }
        }

        private void SetIcon(string iconName)
        {
            // A blank or whitespace name leaves Icon as it was instead of clearing it. Otherwise
            // TryFindResource searches this element's resources, including the merged shared
            // dictionary, then its ancestors and the application, and yields null when nothing
            // matches, which clears Icon; a resource that is found must be a Canvas to pass the
            // property's type check.
            if (!string.IsNullOrWhiteSpace(iconName))
                SetValue(IconProperty, TryFindResource(iconName));
        }
    }
}
