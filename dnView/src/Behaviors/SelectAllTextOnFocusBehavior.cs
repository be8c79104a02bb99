using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Xaml.Behaviors;

namespace dnView.Behaviors
{
  /// <summary>
  /// Selects all text when focus arrives by keyboard or on a read-only box. A left-click that
  /// focuses an editable box places the caret at the click point instead.
  /// </summary>
  public class SelectAllTextOnFocusBehavior : Behavior<TextBox>
  {
    /// <summary>
    /// Must check the caret index normally, but after doing this check, when we call the .Focus() method below, it will trigger AssociatedObjectGotKeyboardFocus() again, and then we are not interested in the second trigger.
    /// </summary>
    private bool IsClicked
    {
      get;
      set;
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.GotKeyboardFocus += AssociatedObjectGotKeyboardFocus;
      AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObjectPreviewMouseLeftButtonDown;
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.GotKeyboardFocus -= AssociatedObjectGotKeyboardFocus;
      AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObjectPreviewMouseLeftButtonDown;
    }

    private void AssociatedObjectGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Empty or whitespace text leaves the caret and selection untouched.
      if (!string.IsNullOrWhiteSpace(AssociatedObject.Text))
      {
        if (AssociatedObject.IsReadOnly)
        {
          // Read-only text is trimmed before selecting, so the selection excludes surrounding
          // blanks.
          AssociatedObject.Text = AssociatedObject.Text.Trim();
          AssociatedObject.SelectAll();
        }
        else if (IsClicked)
        {
          // The first trigger IS a left-click, so set the caret position according to the clicked position.
          AssociatedObject.CaretIndex = GetCaretRelativeToMouse();
        }
        else
        {
          // The first trigger IS NOT a left-click, maybe is a right-click, so select all the texts.
          AssociatedObject.SelectAll();
        }
      }
    }

    /// <summary>
    /// Get the caret position from the point where the mouse clicked.
    /// </summary>
    /// <returns>Caret position relative to the text box.</returns>
    private int GetCaretRelativeToMouse()
    {
      Point position = Mouse.GetPosition(AssociatedObject);

      // https://docs.microsoft.com/en-us/dotnet/api/system.windows.controls.textbox.getcharacterindexfrompoint?redirectedfrom=MSDN&view=netframework-4.7.2#System_Windows_Controls_TextBox_GetCharacterIndexFromPoint_System_Windows_Point_System_Boolean_
      // https://docs.microsoft.com/en-us/dotnet/api/system.windows.controls.textbox.getcharacterfromline?redirectedfrom=MSDN&view=netframework-4.7.2#System_Windows_Controls_TextBox_GetCharacterFromLineIndex_System_Int32_
      var caret = AssociatedObject.GetCharacterIndexFromPoint(position, false);

      caret = HandleInvalidCaret(caret);

      return caret;
    }

    private int HandleInvalidCaret(int caret)
    {
      if (!IsValidCaret(caret))
      {
        // To select the character where the mouse pointer is.
        caret = (AssociatedObject.GetCharacterIndexFromPoint(Mouse.GetPosition(AssociatedObject), true)) + 1;
      }
      return caret;
    }

    private bool IsValidCaret(int caret)
    {
      // A negative caret means the mouse is not over a character.
      return caret >= 0;
    }

    private void AssociatedObjectPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (AssociatedObject.IsKeyboardFocusWithin)
      {
        // Select all the text on a triple click.
        if (e.ClickCount == 3)
        {
          var textBox = sender as TextBox;
          textBox.SelectAll();
          // Marking it handled keeps the TextBox's own click processing from replacing the
          // select-all.
          e.Handled = true;
        }
      }
      else
      {
        AssociatedObject.Select(0, 0);
        // IsClicked is true only for the duration of Focus(), which raises GotKeyboardFocus before
        // returning, so that handler takes the caret-at-click branch.
        IsClicked = true;
        AssociatedObject.Focus();
        IsClicked = false;
        // Marking the click handled stops the TextBox from moving the caret again after focus was
        // set here.
        e.Handled = true;
      }
    }
  }
}
