/*
 * Wraps a ComboBox in a caption view, mirroring its items, selection, templates and paths as
 * dependency properties. Selection changes in the inner ComboBox are forwarded as this view's
 * direct SelectionChanged routed event. Return moves focus to the next control, and a plain Size
 * property sets the combo box's width and alignment directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using dnView.Services;
using System.Collections;
using System;
using dnView.Controls;
using System.Collections.Generic;
using solvaFen.Enums;

namespace dnView.Views
{
    public partial class CaptionComboBoxView : BaseCaptionControlView
    {
        /// <summary>
        /// Like the other reference-typed properties here, it is registered without metadata, so it
        /// starts null.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty
            = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(CaptionComboBoxView));
        public new IEnumerable ItemsSource
        {
            get => GetValue(ItemsSourceProperty) as IEnumerable;
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly DependencyProperty SelectedItemProperty
            = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(CaptionComboBoxView));
        public new object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly DependencyProperty SelectedValueProperty
            = DependencyProperty.Register(nameof(SelectedValue), typeof(object), typeof(CaptionComboBoxView));
        public new object SelectedValue
        {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        /// <summary>
        /// With no metadata, the default is 0, not -1.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty
            = DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(CaptionComboBoxView));
        public new int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public static readonly DependencyProperty IsReadOnlyTextBoxVisibleProperty
            = DependencyProperty.Register(nameof(IsReadOnlyTextBoxVisible), typeof(bool), typeof(CaptionComboBoxView));
        public bool IsReadOnlyTextBoxVisible
        {
            get => (bool)GetValue(IsReadOnlyTextBoxVisibleProperty);
            set => SetValue(IsReadOnlyTextBoxVisibleProperty, value);
        }

        /// <summary>
        /// Direct routing, so only handlers on this view itself are called; the event doesn't
        /// bubble.
        /// </summary>
        public static readonly RoutedEvent SelectionChangedProperty = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(CaptionComboBoxView));
        public event RoutedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedProperty, value); }
            remove { RemoveHandler(SelectionChangedProperty, value); }
        }

        public static readonly DependencyProperty ItemTemplateProperty
            = DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(CaptionComboBoxView));
        public new DataTemplate ItemTemplate
        {
            get => GetValue(ItemTemplateProperty) as DataTemplate;
            set => SetValue(ItemTemplateProperty, value);
        }
        private void SelectionChangedEvent(object sender, SelectionChangedEventArgs e)
        {
            // Forwards the change with new plain RoutedEventArgs, so handlers don't get the added
            // and removed items of the inner event.
            RaiseEvent(new RoutedEventArgs(SelectionChangedProperty));
        }

        public static readonly DependencyProperty SelectedValuePathProperty
            = DependencyProperty.Register(nameof(SelectedValuePath), typeof(string), typeof(CaptionComboBoxView));
        public new string SelectedValuePath
        {
            get => GetValue(SelectedValuePathProperty) as string;
            set => SetValue(SelectedValuePathProperty, value);
        }

        public static readonly DependencyProperty DisplayMemberPathProperty
            = DependencyProperty.Register(nameof(DisplayMemberPath), typeof(string), typeof(CaptionComboBoxView));
        public new string DisplayMemberPath
        {
            get => GetValue(DisplayMemberPathProperty) as string;
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public static readonly DependencyProperty CaptionControlsProperty = DependencyProperty.Register(nameof(CaptionControls), typeof(IEnumerable<Control>), typeof(CaptionComboBoxView));
        public IEnumerable<Control> CaptionControls
        {
            get => GetValue(CaptionControlsProperty) as IEnumerable<Control>;
            set => SetValue(CaptionControlsProperty, value);
        }

        /// <summary>
        /// The field's size (ControlModel.ControlSize): Small, Medium and Large give the combo box
        /// the width the size names (60, 120, 200) and align it left, as the text box view's sizes
        /// do; Auto leaves it stretched.
        /// </summary>
        public ControlSizeCode Size
        {
            // A plain CLR property backed by _size, so it can't be a binding target. The getter
            // returns the stored code, not the combo box's current width.
            get => _size;
            set
            {
                _size = value;
                // Any code other than the three sizes, Auto included, gives NaN, which WPF treats
                // as no fixed width.
                ComboBox.Width = value switch { ControlSizeCode.Small => 60, ControlSizeCode.Medium => 120, ControlSizeCode.Large => 200, _ => double.NaN };
                // So a code that is neither Auto nor a named size gets an automatic width but is
                // still left-aligned.
                ComboBox.HorizontalAlignment = value == ControlSizeCode.Auto ? HorizontalAlignment.Stretch : HorizontalAlignment.Left;
            }
        }
        private ControlSizeCode _size;

        public CaptionComboBoxView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            // Set before calling base so InputControl is already the inner ComboBox when the base
            // method runs.
            InputControl = ComboBox;
            base.OnApplyTemplate();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // After this, each selection change of the inner ComboBox raises this view's
            // SelectionChanged once.
            ComboBox.SelectionChanged += new SelectionChangedEventHandler(SelectionChangedEvent);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Checked in the tunnelling preview, so marking Return handled here keeps ordinary key
            // handlers in the ComboBox from acting on it, and focus moves on through InputService
            // instead. Other keys pass through, and base runs for every key.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                InputService.MoveFocusToNextControl();
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
