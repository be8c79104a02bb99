/*
 * Restricts what a TextBox accepts by checking each keystroke, paste and deletion against
 * RegularExpression and MaxLength. Setting InputMask derives both values: a mask with exactly one
 * '.' gives a decimal pattern, with the culture's decimal separator inserted automatically while
 * typing, and a mask made only of '9' gives an integer pattern. On focus loss, an empty integer
 * field becomes "0" and a decimal field is reformatted to the mask's number of fractional digits.
 * EmptyValue, when set, replaces the text whenever Back or Delete outside decimal editing would
 * leave it empty.
 */
namespace dnView.Behaviors
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using dnView.Services;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Regular expression behaviour to input in textfield.
  /// </summary>
  public class TextBoxInputRegExBehaviour : Behavior<TextBox>
  {
    /// <summary>
    /// The default ".*" accepts any text until a mask or explicit pattern is set.
    /// </summary>
    public static readonly DependencyProperty RegularExpressionProperty = DependencyProperty.Register(nameof(RegularExpression), typeof(string), typeof(TextBoxInputRegExBehaviour), new FrameworkPropertyMetadata(".*"));

    /// <summary>
    /// int.MinValue is the marker ValidateText reads as "no length limit".
    /// </summary>
    public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(TextBoxInputRegExBehaviour), new FrameworkPropertyMetadata(int.MinValue));

    /// <summary>
    /// Null or empty EmptyValue turns off the replacement of emptied text in PreviewKeyDownHandler.
    /// </summary>
    public static readonly DependencyProperty EmptyValueProperty = DependencyProperty.Register(nameof(EmptyValue), typeof(string), typeof(TextBoxInputRegExBehaviour));

    /// <summary>
    /// The change callback re-derives MaxLength and RegularExpression when the mask arrives through
    /// a binding or style, which bypass the CLR setter.
    /// </summary>
    public static readonly DependencyProperty InputMaskProperty = DependencyProperty.Register(nameof(InputMask), typeof(string), typeof(TextBoxInputRegExBehaviour), new PropertyMetadata(OnInputMaskChanged));

    private static void OnInputMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var behaviour = (TextBoxInputRegExBehaviour)d;
      behaviour.SetMaxLength();
      behaviour.SetRegularExpression();
    }

    public string RegularExpression
    {
      get => (string)this.GetValue(RegularExpressionProperty);
      set => this.SetValue(RegularExpressionProperty, value);
    }

    public int MaxLength
    {
      get => (int)this.GetValue(MaxLengthProperty);
      set => this.SetValue(MaxLengthProperty, value);
    }

    public string EmptyValue
    {
      get => (string)this.GetValue(EmptyValueProperty);
      set => this.SetValue(EmptyValueProperty, value);
    }

    private const char decimalInputMaskDelimiter = '.';

    public string InputMask
    {
      get => this.GetValue(InputMaskProperty) as string;
      set
      {
        // A direct assignment also fires the change callback, so the derivation runs twice, with
        // the same result both times.
        this.SetValue(InputMaskProperty, value);
        this.SetMaxLength();
        this.SetRegularExpression();
      }
    }

    /// <summary>
    /// A mask that is neither decimal nor integer, such as "AAA", leaves RegularExpression at its
    /// previous value.
    /// </summary>
    private void SetRegularExpression()
    {
      if (!string.IsNullOrEmpty(this.InputMask))
      {
        if (this.IsDecimalInputMask())
        {
          // Example: mask "999.99" with the culture separator "," gives left 3 and right 2, so the
          // pattern is ^[0-9]{1,3}(\,[0-9]{0,2})?$, which accepts "123", "123," and "12,5" but
          // rejects "1234".
          int leftValuesLength = this.InputMask.Split(decimalInputMaskDelimiter).FirstOrDefault().Length;
          int rightValuesLength = this.InputMask.Split(decimalInputMaskDelimiter).LastOrDefault().Length;
          // The separator is preceded by a backslash so that a "." separator matches literally
          // rather than as any character.
          this.RegularExpression = "^[0-9]{1," + leftValuesLength + "}(\\" + this.CultureSpecificDecimalDelimiter + "[0-9]{0," + rightValuesLength + "})?$";
        }
        else if (this.IsIntegerInputMask())
        {
          int length = this.InputMask.Count();
          // Example: mask "9999" gives ^[0-9]{1,4}?$; the trailing ? only makes the quantifier
          // lazy, so one to four digits match, and empty text does not.
          this.RegularExpression = "^[0-9]{1," + length + "}?$";
        }
      }
    }

    private void SetMaxLength()
    {
      if (!string.IsNullOrEmpty(this.InputMask))
      {
        // The count includes the '.', so "999.99" allows 6 characters: 3 digits, a one-character
        // separator and 2 digits.
        this.MaxLength = this.InputMask.Count();
      }
    }

    /// <summary>
    /// Determines whether the input mask is decimal-wise. A decimal-wise input mask consists of an information to the left, followed by the decimal delimiter.followed by an information to the right.
    /// </summary>
    /// <returns>True, if the input mask is valid decimal-wise.</returns>
    private bool IsDecimalInputMask() => !string.IsNullOrEmpty(this.InputMask) && this.InputMask.Count(character => character == decimalInputMaskDelimiter) == 1;

    /// <summary>
    /// Determines whether the input mask is integer-wise. A integer-wise input must be represented as number in the input mask.
    /// </summary>
    /// <returns>True, if the input mask is valid integer-wise.</returns>
    private bool IsIntegerInputMask() => !string.IsNullOrEmpty(this.InputMask) && this.InputMask.Count(character => character == '9') == this.InputMask.Count();

    private string CultureSpecificDecimalDelimiter
    {
      // Read on every use, so the mask always uses '.' while typed text and patterns use the
      // current culture's separator.
      get => System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }

    protected override void OnAttached()
    {
      base.OnAttached();

      this.AssociatedObject.PreviewTextInput += new TextCompositionEventHandler(this.PreviewTextInputHandler);
      this.AssociatedObject.PreviewKeyDown += new KeyEventHandler(this.PreviewKeyDownHandler);

      this.AssociatedObject.LostFocus += new RoutedEventHandler(this.AssociatedObject_LostFocus);

      // Pasting does not raise PreviewTextInput, so it is checked by its own handler.
      DataObject.AddPastingHandler(this.AssociatedObject, this.PastingHandler);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();

      this.AssociatedObject.PreviewTextInput -= new TextCompositionEventHandler(this.PreviewTextInputHandler);
      this.AssociatedObject.PreviewKeyDown -= new KeyEventHandler(this.PreviewKeyDownHandler);

      this.AssociatedObject.LostFocus -= new RoutedEventHandler(this.AssociatedObject_LostFocus);

      DataObject.RemovePastingHandler(this.AssociatedObject, this.PastingHandler);
    }

    private void AssociatedObject_LostFocus(object sender, RoutedEventArgs e)
    {
      if (!this.AssociatedObject.IsReadOnly)
      {
        string text = this.AssociatedObject.Text;
        // Only an empty integer field is filled in; other integer text is written back unchanged.
        if (this.IsIntegerInputMask() && string.IsNullOrEmpty(text))
        {
          text = "0";
        }
        else if (this.IsDecimalInputMask())
        {
          int rightValuesLength = this.InputMask.Split(decimalInputMaskDelimiter).LastOrDefault().Length;
          string decimalFormat = "{0:0." + new string('0', rightValuesLength) + "}";
          // TryParse and the format both follow the current culture; with mask "999.99" and
          // separator ",", "12,5" becomes "12,50" and empty or unparseable text becomes "0,00".
          text = decimal.TryParse(text, out decimal cursiveResult) == true ? string.Format(decimalFormat, cursiveResult) : string.Format(decimalFormat, 0);
        }

        this.AssociatedObject.Text = text;

        if (this.IsDecimalInputMask())
        {
          // The padded value, for example "12,50", is pushed to the bound source here.
          BindingService.UpdateSource(this.AssociatedObject, TextBox.TextProperty);
        }
      }
    }

    private void PreviewTextInputHandler(object sender, TextCompositionEventArgs e)
    {
      string text;
      // When CaretIndex lies beyond the text, the candidate is the current text without the typed
      // characters, so only the existing text is validated.
      if (this.AssociatedObject.Text.Length < this.AssociatedObject.CaretIndex)
      {
        text = this.AssociatedObject.Text;
      }
      else
      {
        string textBoxText;
        // With a selection, the typed text replaces it at SelectionStart; otherwise it is inserted
        // at the caret, so "123" with the caret at 1 and "4" typed gives "1423".
        text = this.TreatSelectedText(out textBoxText) ? textBoxText.Insert(this.AssociatedObject.SelectionStart, e.Text) : this.AssociatedObject.Text.Insert(this.AssociatedObject.CaretIndex, e.Text);
      }

      if (!string.IsNullOrEmpty(text) && this.IsDecimalInputMask())
      {
        int selectionIndex = this.AssociatedObject.SelectionStart;

        int leftValuesLength = this.InputMask.Split(decimalInputMaskDelimiter).FirstOrDefault().Length;
        // Example with mask "999.99" and separator ",": typing "3" into "12" gives "123", whose
        // length equals 3, so it becomes "123,"; typing into "123" gives "1234", which is longer,
        // so it becomes "123,4". Parsing drops leading zeros, so "012" counts as length 2 and gets
        // no separator.
        if (int.TryParse(text, out int cursiveResult) && !text.Contains(this.CultureSpecificDecimalDelimiter))
        {
          if (cursiveResult.ToString().Length == leftValuesLength)
          {
            text += this.CultureSpecificDecimalDelimiter;
            selectionIndex++;
          }
          else if (text.Length > leftValuesLength)
          {
            text = text.Insert(leftValuesLength, this.CultureSpecificDecimalDelimiter);
            selectionIndex++;
          }
        }

        // A valid decimal candidate is written directly and the event marked handled, so the
        // TextBox does not insert the characters again; the caret moves one past the insertion
        // point, plus one if a separator was added, or to the end when the text ends with the
        // separator.
        if (this.ValidateText(text))
        {
          this.AssociatedObject.Text = text;
          this.AssociatedObject.SelectionStart = (++selectionIndex);
          if (this.AssociatedObject.Text.EndsWith(this.CultureSpecificDecimalDelimiter))
          {
            this.AssociatedObject.Select(this.AssociatedObject.Text.Length, 0);
          }

          // The TextBox.Text binding updates on focus loss by default, so the source is pushed
          // explicitly to follow each accepted keystroke.
          BindingService.UpdateSource(this.AssociatedObject, TextBox.TextProperty);
          e.Handled = true;
        }
        else
        {
          // ValidateText is evaluated again for the same text and fails again, so the input is
          // blocked.
          e.Handled = !this.ValidateText(text);
        }
      }
      else
      {
        // For non-decimal masks, the TextBox inserts the characters itself when the candidate
        // validates.
        e.Handled = !this.ValidateText(text);
      }
    }

    private void PreviewKeyDownHandler(object sender, KeyEventArgs e)
    {
      string text = null;
      // Decimal editing handles Back and Delete next to the separator and blocks Space; read-only
      // boxes and other masks fall to the EmptyValue logic below.
      if (!this.AssociatedObject.IsReadOnly && this.IsDecimalInputMask())
      {
        switch (e.Key)
        {
          case Key.Back:
          case Key.Delete:
            // At SelectionStart 0, both keys get the TextBox's default handling.
            if (this.AssociatedObject.SelectionStart > 0)
            {
              int caretIndex = this.AssociatedObject.CaretIndex - 1;
              text = this.AssociatedObject.Text;
              if (!string.IsNullOrEmpty(this.AssociatedObject.SelectedText))
              {
                // Deleting a selection that contains the separator is refused while the remaining
                // text would still be longer than MaxLength.
                if (this.AssociatedObject.SelectedText.Contains(this.CultureSpecificDecimalDelimiter) && text.Length - this.AssociatedObject.SelectedText.Length > this.MaxLength)
                {
                  e.Handled = true;
                }
              }
              else if (caretIndex == text.IndexOf(this.CultureSpecificDecimalDelimiter))
              {
                if (text.Length == this.MaxLength || text.Count(x => char.IsDigit(x)) > this.MaxLength - 1)
                {
                  if (text.Length == this.MaxLength)
                  {
                    // A field at full length, such as "123,45" for mask "999.99", refuses removal
                    // of its separator, because the digits would then exceed the integer part.
                    e.Handled = true;
                  }
                  else
                  {
                    // The separator is removed by hand, appended again at the end if the digit
                    // count still exceeds MaxLength - 1, and the caret is moved back one position.
                    int selectionIndex = this.AssociatedObject.SelectionStart;
                    text = text.Remove(caretIndex, 1);
                    if (text.Count(x => char.IsDigit(x)) > this.MaxLength - 1)
                    {
                      text += this.CultureSpecificDecimalDelimiter;
                    }

                    this.AssociatedObject.Text = text;
                    this.AssociatedObject.SelectionStart = (--selectionIndex);
                    e.Handled = true;
                  }
                }
              }
            }

            break;
          case Key.Space:
            e.Handled = true;
            break;
        }
      }
      else
      {
        // Without an EmptyValue, Back and Delete keep the TextBox's default behavior.
        if (string.IsNullOrEmpty(this.EmptyValue))
        {
          return;
        }

        if (e.Key == Key.Back)
        {
          if (!this.TreatSelectedText(out text))
          {
            if (this.AssociatedObject.SelectionStart > 0)
            {
              // Back removes the character before the caret, and Delete removes the one at it;
              // with a selection, TreatSelectedText removes the selected range instead.
              text = this.AssociatedObject.Text.Remove(this.AssociatedObject.SelectionStart - 1, 1);
            }
          }
        }
        else if (e.Key == Key.Delete)
        {
          if (!this.TreatSelectedText(out text))
          {
            if (this.AssociatedObject.Text.Length > this.AssociatedObject.SelectionStart)
            {
              text = this.AssociatedObject.Text.Remove(this.AssociatedObject.SelectionStart, 1);
            }
          }
        }

        // text stays null when no deletion was computed, such as Back at the start, so only a
        // deletion that empties the box exactly is replaced; with EmptyValue "0", "5" followed by
        // Back shows "0".
        if (text == string.Empty)
        {
          this.AssociatedObject.Text = this.EmptyValue;
          if (e.Key == Key.Back)
          {
            // For Back, the caret is moved one position right of where it stands after the text is
            // replaced.
            this.AssociatedObject.SelectionStart = this.AssociatedObject.SelectionStart + 1;
          }

          e.Handled = true;
        }
      }
    }

    private void PastingHandler(object sender, DataObjectPastingEventArgs e)
    {
      // The text after pasting must match the pattern and length limit; pastes without text are
      // always cancelled.
      if (e.DataObject.GetDataPresent(DataFormats.Text))
      {
        string pasted = Convert.ToString(e.DataObject.GetData(DataFormats.Text));
        int start = this.AssociatedObject.SelectionStart;
        // The pasted text replaces the selection at SelectionStart; "1234" with "34" selected and
        // "5" pasted gives "125".
        string text = this.AssociatedObject.Text.Remove(start, this.AssociatedObject.SelectionLength).Insert(start, pasted);
        if (!this.ValidateText(text))
        {
          e.CancelCommand();
        }
      }
      else
      {
        e.CancelCommand();
      }
    }

    /// <summary>
    /// The pattern is built on each call and matched case-insensitively; with MaxLength 6,
    /// "1234567" fails even if the pattern matches.
    /// </summary>
    private bool ValidateText(string text) => new Regex(this.RegularExpression, RegexOptions.IgnoreCase).IsMatch(text) && (this.MaxLength == int.MinValue || !(text.Length > this.MaxLength));

    /// <summary>
    /// Returns true whenever a selection exists, with text set to the content without that
    /// selection, or left null when the selection starts at or past the end.
    /// </summary>
    private bool TreatSelectedText(out string text)
    {
      text = null;
      if (this.AssociatedObject.SelectionLength <= 0)
      {
        return false;
      }

      int length = this.AssociatedObject.Text.Length;
      if (this.AssociatedObject.SelectionStart >= length)
      {
        return true;
      }

      if (this.AssociatedObject.SelectionStart + this.AssociatedObject.SelectionLength >= length)
      {
        // A selection running past the end is clamped on the TextBox itself, so the user's
        // selection changes as a side effect.
        this.AssociatedObject.SelectionLength = length - this.AssociatedObject.SelectionStart;
      }

      text = this.AssociatedObject.Text.Remove(this.AssociatedObject.SelectionStart, this.AssociatedObject.SelectionLength);
      return true;
    }
  }
}
