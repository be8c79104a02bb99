using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using dnView.ViewModels;
using dnView.Views;

namespace dnView.Services
{
    /// <summary>
    /// Keyboard, mouse and focus: where the focus is, moving and restoring it, which keys are
    /// held, and the key presses a table turns into its filter text.
    /// </summary>
    internal static class InputService
    {
        #region Focus

        /// <summary>
        /// Remembers the element that has the focus now, so that SetFocus can give it back after a
        /// dialog.
        /// </summary>
        internal static void SetFocusedControl() => _focusedElement = Keyboard.FocusedElement;

        /// <summary>
        /// Gives the focus back to the element SetFocusedControl remembered.
        /// </summary>
        internal static void SetFocus()
        {
            if (_focusedElement is IInputElement element)
            {
                Keyboard.Focus(element);
            }
        }

        internal static void SetFocus(TextBox textBox)
        {
            if (textBox != null)
            {
                Keyboard.Focus(textBox);
                textBox.CaretIndex = textBox.Text?.Length ?? 0;
            }
        }

        internal static void SetFocusOnChildTextBox(BaseCaptionTextBoxView captionTextBox) => SetFocus(captionTextBox?.FindName("TextBox") as TextBox);

        internal static bool MoveFocusToNextControl() => MoveFocus(FocusNavigationDirection.Next);

        internal static bool MoveFocusToPreviousControl() => MoveFocus(FocusNavigationDirection.Previous);

        /// <summary>
        /// True while the focus is in a control that takes typed input (text, password, combo box,
        /// date).
        /// </summary>
        internal static bool IsFocusedOnInputControl() => IsInputControl(Keyboard.FocusedElement as DependencyObject);

        /// <summary>
        /// True when the focused element is itself an input control; unlike IsFocusedOnInputControl
        /// an element inside one (the text part of a combo box) does not count.
        /// </summary>
        internal static bool IsCurrentFocusedElementInputControl() => Keyboard.FocusedElement is TextBoxBase || Keyboard.FocusedElement is PasswordBox
            || Keyboard.FocusedElement is ComboBox || Keyboard.FocusedElement is DatePicker;

        /// <summary>
        /// False while a cell of a table is being edited: a key there belongs to the cell, not to
        /// the form's command.
        /// </summary>
        internal static bool CommandCanExecute() => !((Keyboard.FocusedElement as DependencyObject)?.FindParent<DataGridCell>()?.IsEditing == true);

        #endregion

        #region Keys

        /// <summary>
        /// True while the key of that name (e.g. "N") is held down without Alt.
        /// </summary>
        internal static bool IsKeyDownWithoutAlt(string keyName) =>
            Enum.TryParse(keyName, true, out Key key) && Keyboard.IsKeyDown(key) && !IsAltKeyDownHolded();

        internal static bool IsAltKeyDownHolded() => (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;

        internal static bool IsAltKeyPressed(KeyEventArgs e) => e.Key == Key.System && (e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt);

        /// <summary>
        /// True for an Escape key gesture; with ignoreModifiers a gesture with Ctrl, Shift or Alt
        /// counts too.
        /// </summary>
        internal static bool IsKeyStrokeEsc(object parameter, bool ignoreModifiers = false) =>
            parameter is KeyGesture keyGesture && keyGesture.Key == Key.Escape && (ignoreModifiers || keyGesture.Modifiers == ModifierKeys.None);

        /// <summary>
        /// A letter or digit typed while the focus is in the form's table (not in an input
        /// control) is added to the form's filter text, and the filter box takes the focus.
        /// </summary>
        internal static void CheckAndHandleFilterKeyInput(BaseViewModel viewModel, KeyGesture keyGesture)
        {
            if (keyGesture == null || keyGesture.Modifiers != ModifierKeys.None || IsFocusedOnInputControl()
                || (Keyboard.FocusedElement as DependencyObject)?.FindParent<DataGrid>() == null)
            {
                return;
            }

            string typed = null;
            if (keyGesture.Key >= Key.A && keyGesture.Key <= Key.Z)
            {
                typed = keyGesture.Key.ToString().ToLowerInvariant();
            }
            else if (keyGesture.Key >= Key.D0 && keyGesture.Key <= Key.D9)
            {
                typed = (keyGesture.Key - Key.D0).ToString();
            }
            else if (keyGesture.Key >= Key.NumPad0 && keyGesture.Key <= Key.NumPad9)
            {
                typed = (keyGesture.Key - Key.NumPad0).ToString();
            }

            if (typed != null)
            {
                viewModel.FilterText += typed;
                viewModel.IsFilterControlFocused = true;
            }
        }

        #endregion

        #region Mouse and buttons

        internal static Point GetMouseScreenPosition()
        {
            GetCursorPos(out POINT point);
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Clicks the button as the user would, through its automation peer.
        /// </summary>
        internal static void InvokeFakeClickOnButton(Button button)
        {
            if (new ButtonAutomationPeer(button).GetPattern(PatternInterface.Invoke) is IInvokeProvider invokeProvider)
            {
                invokeProvider.Invoke();
            }
        }

        #endregion

        #region Private

        private static bool MoveFocus(FocusNavigationDirection direction) =>
            Keyboard.FocusedElement is UIElement element && element.MoveFocus(new TraversalRequest(direction));

        private static bool IsInputControl(DependencyObject element) =>
            element is TextBoxBase || element is PasswordBox || element?.FindParent<ComboBox>() != null || element?.FindParent<DatePicker>() != null;

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT point);

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        private static IInputElement _focusedElement;

        #endregion
    }
}
