/*
 * Attached properties that move focus when set to true. IsFocused focuses the editable part inside
 * known composite views, found by name, or else the element itself; keyboard focus is deferred to
 * the dispatcher at Render priority so it is set after pending rendering. FocusDataGridCell
 * selects the enclosing DataGridCell. Both react only to a change to true, and a
 * DependencyProperty callback does not fire when the value is unchanged, so the value must return
 * to false before true can act again.
 */
using dnView.Services;
using dnView.Views;
using dnView.Views.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace dnView.Extensions
{
    public static class FocusExtension
    {
        public static readonly DependencyProperty IsFocusedProperty =
        DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(FocusExtension),
                                            new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        public static bool GetIsFocused(DependencyObject obj) => (bool)obj.GetValue(IsFocusedProperty);

        public static void SetIsFocused(DependencyObject obj, bool value) => obj.SetValue(IsFocusedProperty, value);

        private static void OnIsFocusedPropertyChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
        {
            object newValue = e.NewValue;
            if (newValue is bool && (bool)newValue)
            {
                // Composite views are matched by type and their inner part by name. If that part
                // is missing or of another type, nothing receives focus.
                if (d is BaseCaptionTextBoxView)
                {
                    newValue = ((FrameworkElement)d).FindName("TextBox");
                    if (newValue is TextBox textBox)
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                        {
                            textBox.Focus();
                            Keyboard.Focus(textBox);
                        }), DispatcherPriority.Render);
                    }
                }
                else if (d is CaptionComboBoxView captionComboBox)
                {
                    newValue = captionComboBox.FindName("ComboBox");
                    if (newValue is ComboBox comboBox)
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                        {
                            comboBox.Focus();
                            Keyboard.Focus(comboBox);

                            // The drop-down opens only for a combo box that is neither disabled
                            // nor read-only; otherwise the combo box just gets focus.
                            if (captionComboBox.IsDisabled == false && captionComboBox.IsReadOnly == false)
                                comboBox.IsDropDownOpen = true;
                        }), DispatcherPriority.Render);
                    }
                }
                else if (d is StockCaptionComboBoxView stockCaptionComboBox)
                {
                    newValue = stockCaptionComboBox.FindName("ComboBox");
                    if (newValue is ComboBox comboBox)
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                        {
                            comboBox.Focus();
                            Keyboard.Focus(comboBox);

                            // Unlike CaptionComboBoxView, this view keeps its list closed after
                            // taking focus, and it does so only when it is not disabled.
                            if (stockCaptionComboBox.IsDisabled == false)
                                comboBox.IsDropDownOpen = false;
                        }), DispatcherPriority.Render);
                    }
                }
                else if (d is ActionTextBox actionTextBox)
                {
                    newValue = actionTextBox.FindName("TextBox");
                    if (newValue is TextBox textBox)
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                        {
                            textBox.Focus();
                            Keyboard.Focus(textBox);
                        }), DispatcherPriority.Render);
                    }
                }
                else
                {
                    (d as UIElement).Focus();

                    // Focus is set immediately and keyboard focus again after rendering. A
                    // TextBoxBase also gets all its text selected, so typing replaces it.
                    if (d is IInputElement inputElement)
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                        {
                            Keyboard.Focus(inputElement);
                            if (inputElement is TextBoxBase tb)
                                tb.SelectAll();

                        }), DispatcherPriority.Render);
                    }
                }
            }
        }

        public static readonly DependencyProperty FocusDataGridCellProperty =
            DependencyProperty.RegisterAttached("FocusDataGridCell", typeof(bool), typeof(FocusExtension),
                new UIPropertyMetadata(false, OnFocusDataGridCellChanged));

        public static bool GetFocusDataGridCell(DependencyObject obj) => (bool)obj.GetValue(FocusDataGridCellProperty);

        private static void OnFocusDataGridCellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            object newValue = e.NewValue;
            if (newValue is bool && (bool)newValue)
            {
                // ControlService.FindParent looks up the DataGridCell that contains this element;
                // when there is none, nothing happens.
                var cell = ControlService.FindParent<DataGridCell>(d);
                if(cell != null)
                {
                    cell.IsSelected = true;
                }
            }
        }
    }
}
