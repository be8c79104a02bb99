/*
 * Reacts to each text change in the attached TextBox in one of three ways, based on the Target,
 * ReferenceTableRead and Parent properties it inherits. An image target takes the text as its
 * path. A caption target gets a name looked up from the text, but only while the box lacks
 * keyboard focus. Otherwise, a date box turns a typed plus or minus into a call to StringToDate
 * that increments or decrements the date.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using zaldeTra;

using dnView.Views;

namespace dnView.Behaviors
{
  public class TextChangedBehavior : BaseTextBoxBehavior
  {
    protected override void OnAttached()
    {
      AssociatedObject.TextChanged += AssociatedObject_TextChanged;
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      AssociatedObject.TextChanged -= AssociatedObject_TextChanged;
      base.OnDetaching();
    }

    private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
    {
      var textBox = sender as TextBox;
      if (textBox != null)
      {
        object value = GetValue(TargetProperty);
        var referenceImage = value as CaptionImageView;
        if (referenceImage != null)
        {
          referenceImage.Path = AssociatedObject.Text;
          return;
        }
        // The lookup needs focus outside the box, so text the user is typing skips it and falls
        // through to the date handling.
        if (!AssociatedObject.IsKeyboardFocusWithin && GetValue(ReferenceTableReadProperty) != null && GetValue(TargetProperty) is CaptionView reference)
        {
          var text = textBox.Text;
          if (string.IsNullOrWhiteSpace(text))
          {
            reference.Caption = string.Empty;
          }
          else
          {
            var result = (GetValue(ReferenceTableReadProperty) as pelveRel.DDFactory.IDDRead).fGetName(new object[] { text.Trim() });
            // The caption shows the name only when the lookup succeeded and the name differs from
            // the entered text under a current-culture comparison; otherwise it is cleared.
            reference.Caption = result.elOk && !string.Equals(text, (string)result, StringComparison.CurrentCulture) ? result.ecString : string.Empty;
          }
        }
        else
        {
          var box = GetValue(ParentProperty) as CaptionTextBoxView;
          if (box != null && box.IsDateTime)
          {
            string text = textBox.Text;
            // Any length other than 11 leaves the text exactly as typed.
            if (text.Length != 11)
            {
              return;
            }
            if (text.Contains('+'))
            {
              text = text.Replace("+", string.Empty);
              text = StringToDate.IncrementAsDate(text);
            }
            else if (text.Contains('-'))
            {
              text = text.Replace("-", string.Empty);
              text = StringToDate.DecrementAsDate(text);
            }
            int caretIndex = textBox.CaretIndex;
            textBox.Text = text;
            // The caret moves back one place to make up for the sign character that was removed; a
            // caret at 11 becomes 10.
            textBox.CaretIndex = caretIndex - 1;
          }
        }
      }
    }
  }
}
