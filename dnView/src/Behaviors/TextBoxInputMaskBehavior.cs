/*
 * Restricts what can be typed, pasted or deleted in a CaptionTextBoxView to a MaskedTextProvider
 * mask, and lets a TextBox and a TextBlock take turns being visible. Once the view is loaded,
 * Initialize builds the provider and hooks keyboard, selection and text events. Edits that pass
 * through SetText have each delimiter-separated part of the text padded to its width in the mask
 * and checked by the provider; only then is the view's text written and an undo entry pushed. The
 * mask's shape picks the mode: exactly one '.' makes it decimal, any ':' time and exactly two '/'
 * date, tested in that order, while all '9's makes it integer. On focus loss the text is
 * normalized per mode, and for integer and decimal masks it is pushed to the binding source. The
 * two switch behaviors collapse one element and show the other, on lost focus or on a left click.
 */
using pelveRel;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using Microsoft.Xaml.Behaviors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace dnView.Behaviors
{
  #region TextBoxInputMaskBehavior
  /// <summary>
  /// Based on the DataType of the CaptionTextBox keypresses are accepted. Beneath that mechanism the input is
  /// no longer handled by the WPF binding update pipeline.
  /// </summary>
  public class TextBoxInputMaskBehavior : Behavior<CaptionTextBoxView>
  {
    /// <summary>
    /// Any '&gt;' anywhere in the mask makes HandleInputMaskForcesUpperCase upper-case the whole
    /// text before it is checked.
    /// </summary>
    private const char inputMaskForceUpperCaseCharacter = '>';
    /// <summary>
    /// These are the delimiters as written in the mask; they pick the mask mode and split the
    /// fraction widths, while the text itself is split by the culture's separators from
    /// GetDelimiter.
    /// </summary>
    private const char decimalInputMaskDelimiter = '.';
    private const char timeInputMaskDelimiter = ':';
    private const char dateInputMaskDelimiter = '/';

    /// <summary>
    /// Watches DecimalPlaces on the attached view so DecimalPlacesChanged can rebuild a decimal
    /// mask; it is added in OnAttached and paired with RemoveValueChanged in OnDetaching.
    /// </summary>
    private static readonly DependencyPropertyDescriptor _decimalPlacesPropDescriptor
      = DependencyPropertyDescriptor.FromProperty(BaseCaptionTextBoxView.DecimalPlacesProperty, typeof(BaseCaptionTextBoxView));
    /// <summary>
    /// DoUndo and DoRedo set this around their SetText call, so SaveEditToStack only adjusts the
    /// caret of the top entry instead of pushing the restored text as a new edit.
    /// </summary>
    private bool _isInHistoryOperation = false;
    /// <summary>
    /// Undo stack of (text, caret) states whose top is the current text, so DoUndo needs at least
    /// two entries; _undoHistory holds the states popped by undo and is cleared by every new edit
    /// that SaveEditToStack pushes.
    /// </summary>
    private Stack<(string text, int caretIndex)> _editingHistory = new();
    private Stack<(string text, int caretIndex)> _undoHistory = new();
    public static readonly DependencyProperty InputMaskProperty =
      DependencyProperty.Register(nameof(InputMask), typeof(string), typeof(TextBoxInputMaskBehavior));

    public static readonly DependencyProperty PromptCharProperty =
      DependencyProperty.Register(nameof(PromptChar), typeof(char), typeof(TextBoxInputMaskBehavior),
        new PropertyMetadata(DefaultPromptChar));

    private readonly StringToTime stringToTime = new();
    private readonly StringToDecimal stringToDecimal = new();
    /// <summary>
    /// Width of each delimiter-separated part of the mask, e.g. [3, 2] for "999.99"; it is empty
    /// for masks without a delimiter, and SetText then checks the text without padding.
    /// </summary>
    private IEnumerable<int> fractionLengths = new List<int>();

    public string InputMask
    {
      get { return GetValue(InputMaskProperty) as string; }

      set
      {
        SetValue(InputMaskProperty, value);

        // fractionLengths is assigned only here, so a mask change made through this setter, as
        // DecimalPlacesChanged makes, refreshes the widths that SetText pads to.
        // GetInputMaskDelimiter reads the value just stored, which is why SetValue comes first.
        var inputMaskDelimiter = GetInputMaskDelimiter();
        if (inputMaskDelimiter != null)
        {
          // For example, "99/99/9999" gives [2, 2, 4].
          fractionLengths = CalculateFractionLengths((char)inputMaskDelimiter);
        }
        else
        {
          fractionLengths = new List<int>();
        }
      }
    }

    public const char DefaultPromptChar = '_';

    public char PromptChar
    {
      get { return (char)GetValue(PromptCharProperty); }
      set { SetValue(PromptCharProperty, value); }
    }

    public MaskedTextProvider Provider { get; private set; }

    /// <summary>
    /// The Decimal Separator is mandatory to split fractions in the inputmask. For costumer specific adaptions
    /// temporarily the current cultures Decimal Separator can be set here.
    /// </summary>
    private string CultureSpecificDecimalDelimiter
    {
      get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
    }

    /// <summary>
    /// Time Delimiter are currently neccessary to separate minutes from hours and seconds. For costumer specific adaptions
    /// temporarily the current cultures Time Separator can be set here.
    /// </summary>
    private string CultureSpecificTimeDelimiter
    {
      get { return CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator; }
    }

    /// <summary>
    /// Date Delimiter are currently neccessary to separate days from months and years.
    /// For costumer specific adaptions temporarily the current cultures Date Separator
    /// can be set here.
    /// </summary>
    private string CultureSpecificDateDelimiter
    {
      get { return CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator; }
    }

    /// <summary>
    /// Decimal is tested before time and date, so a mask holding one '.' and also a ':' counts as
    /// decimal.
    /// </summary>
    private char? GetInputMaskDelimiter()
    {
      if (IsDecimalInputMask())
      {
        return decimalInputMaskDelimiter;
      }
      else if (IsTimeInputMask())
      {
        return timeInputMaskDelimiter;
      }
      else if (IsDateInputMask())
      {
        return dateInputMaskDelimiter;
      }

      return null;
    }

    /// <summary>
    /// True when every character is '9', as in "9999"; any literal or delimiter makes it false.
    /// </summary>
    private bool IsIntegerInputMask() => InputMask.Count(character => character == '9') == InputMask.Count();
    
    /// <summary>
    /// Exactly one '.' is required, so "9.9.9" matches no mode at all, since it has no ':' and no
    /// two '/'.
    /// </summary>
    private bool IsDecimalInputMask() => InputMask.Count(character => character == decimalInputMaskDelimiter) == 1;
    
    private bool IsTimeInputMask() => InputMask.Contains(timeInputMaskDelimiter);

    /// <summary>
    /// Exactly two '/' as in "99/99/9999"; a single '/' does not make a date mask.
    /// </summary>
    private bool IsDateInputMask() => InputMask.Count(character => character == dateInputMaskDelimiter) == 2;
    
    /// <summary>
    /// Splits the mask on its own delimiter and keeps each part's length, e.g. "99:99:99" on ':'
    /// gives [2, 2, 2]; a trailing delimiter yields a final 0.
    /// </summary>
    private IEnumerable<int> CalculateFractionLengths(char delimiter)
    {
      var separatedInputMaskStrings = InputMask.Split(delimiter);
      IList<int> fractionLengths = new List<int>();
      foreach (var fraction in separatedInputMaskStrings)
      {
        fractionLengths.Add(fraction.Length);
      }

      return fractionLengths;
    }

    #region Attaching, Detaching, Events 
    /// <summary>
    /// Subscribes on the view itself; handlers on the inner TextBox wait for Initialize, which runs
    /// on Loaded. HandleSelectedTextDelete is added before HandleSpecialCharacterInput, so when it
    /// marks a key handled, WPF skips the second handler.
    /// </summary>
    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.Loaded += AssociatedObjectLoaded;
      AssociatedObject.PreviewTextInput += AssociatedObjectPreviewTextInput;
      AssociatedObject.PreviewKeyDown += HandleSelectedTextDelete;
      AssociatedObject.PreviewKeyDown += HandleSpecialCharacterInput;
      AssociatedObject.LostFocus += AssociatedObjectLostFocus;
      _decimalPlacesPropDescriptor.AddValueChanged(AssociatedObject, DecimalPlacesChanged);
      // Pasting cancels the built-in paste and applies the clipboard text through SetText instead.
      DataObject.AddPastingHandler(AssociatedObject, Pasting);
    }

    /// <summary>
    /// Re-validates the whole clear-text password whenever the view reports a change; Initialize
    /// subscribes it only for password boxes.
    /// </summary>
    public void PasswordTextChanged(object sender, System.EventArgs EventArguments) => SetText(AssociatedObject.PasswordText);

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.Loaded -= AssociatedObjectLoaded;
      AssociatedObject.PreviewKeyDown -= HandleSelectedTextDelete;
      AssociatedObject.PreviewKeyDown -= HandleSpecialCharacterInput;
      AssociatedObject.PreviewTextInput -= AssociatedObjectPreviewTextInput;
      AssociatedObject.LostFocus -= AssociatedObjectLostFocus;
      _decimalPlacesPropDescriptor.RemoveValueChanged(AssociatedObject, DecimalPlacesChanged);
      DataObject.RemovePastingHandler(AssociatedObject, Pasting);
      // Initialize hooks the password event only for password boxes, and the TextBox events only
      // when TextBox exists, so both removals are guarded the same way.
      if (ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject))
      {
        AssociatedObject.PasswordTextChanged -= PasswordTextChanged;
      }
      if (AssociatedObject.TextBox != null)
      {
        AssociatedObject.TextBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
        AssociatedObject.TextBox.PreviewKeyDown -= TextBox_PreviewKeyDownForDateTime;
      }
    }

    private void AssociatedObjectLoaded(object sender, RoutedEventArgs eventArguments) => Initialize();
    #endregion

    /// <summary>
    /// Runs on every Loaded, and the -= before each += keeps repeated loads from registering a
    /// handler twice. A blank mask detaches the behavior. The provider must exist before any
    /// SetText call below, because SetText validates through it.
    /// </summary>
    internal void Initialize()
    {
      if (!string.IsNullOrWhiteSpace(InputMask))
      {
        if (ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject))
        {
          AssociatedObject.PasswordTextChanged -= PasswordTextChanged;
          AssociatedObject.PasswordTextChanged += PasswordTextChanged;
        }

        Provider = CreateMaskedTextProvider();

        if (AssociatedObject.TextBox != null)
        {
          // If either the inner TextBox or the view has no text, the box is reset to empty, or for
          // a password box to its stored clear text; otherwise the existing text is re-validated.
          if (string.IsNullOrWhiteSpace(AssociatedObject.TextBox.Text) || string.IsNullOrWhiteSpace(AssociatedObject.Text))
          {
            if (ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject) 
              && !string.IsNullOrWhiteSpace(AssociatedObject.PasswordText))
            {
              SetText(AssociatedObject.PasswordText);
            }
            else
            {
              SetText(string.Empty);
            }
          }
          else
          {
            // -1 means no DecimalPlaces were given; any other value makes DecimalPlacesChanged
            // rebuild the mask's fraction part and reformat the text instead of a plain SetText.
            if (AssociatedObject.DecimalPlaces != -1)
            {
              DecimalPlacesChanged(AssociatedObject, null);
            }
            else
            {
              SetText(AssociatedObject.TextBox.Text);
            }
          }

          AssociatedObject.TextBox.PreviewKeyDown -= TextBox_PreviewKeyDownForDateTime;
          AssociatedObject.TextBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
          AssociatedObject.TextBox.SelectionChanged -= TextBox_SelectionChanged;
          AssociatedObject.TextBox.TextChanged -= TextBox_TextChanged;
          AssociatedObject.TextBox.PreviewKeyDown += TextBox_PreviewKeyDownForDateTime;
          AssociatedObject.TextBox.PreviewKeyDown += TextBox_PreviewKeyDown;
          AssociatedObject.TextBox.SelectionChanged += TextBox_SelectionChanged;
          AssociatedObject.TextBox.TextChanged += TextBox_TextChanged;
        }
      }
      else
      {
        Detach();
      }
    }

    /// <summary>
    /// '*' is the password character, and prompt characters are allowed as input. With IsPassword
    /// set for password boxes, Provider.ToString(false) yields the masked display text and
    /// ToString(true) the clear text, which SetText stores separately.
    /// </summary>
    private MaskedTextProvider CreateMaskedTextProvider() => new(InputMask, CultureInfo.CurrentCulture, '*', true)
    {
      ResetOnSpace = false,
      ResetOnPrompt = false,
      IsPassword = ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject)
    };

    /// <summary>
    /// Handles Back, Delete and Space when a selection exists: the selection goes through
    /// TreatSelectedText, the caret returns to its start and the key is consumed, so Space only
    /// deletes. Without a selection it steps in only for a decimal mask, when the character left of
    /// the caret is the decimal separator.
    /// </summary>
    private void HandleSelectedTextDelete(object sender, KeyEventArgs keyEventArguments)
    {
      if (!AssociatedObject.IsControlDisabled 
        && ((keyEventArguments.Key == Key.Back || keyEventArguments.Key == Key.Delete) 
        || keyEventArguments.Key == Key.Space))
      {
        if (AssociatedObject.TextBox.SelectionLength > 0)
        {
          var selectionStart = AssociatedObject.TextBox.SelectionStart;
          TreatSelectedText();
          AssociatedObject.TextBox.SelectionStart = selectionStart;
          keyEventArguments.Handled = true;
        }
        else if (IsDecimalInputMask() && (keyEventArguments.Key == Key.Back || keyEventArguments.Key == Key.Delete))
        {
          var removeAt = AssociatedObject.TextBox.CaretIndex - 1;
          var text = AssociatedObject.TextBox.Text;
          if (removeAt == text.IndexOf(CultureSpecificDecimalDelimiter))
          {
            // Applies when the text is as long as the mask or holds more digits than the mask's
            // integer width; the digit before the separator is removed instead, and the separator
            // is appended again if the digits still exceed that width. Example, mask "999.99" with
            // '.' separator: text "123.4", caret 4, Back gives removeAt 3, 4 digits exceed 3, so
            // index 2 goes, leaving "12.4" and caret 3.
            if (text.Length == InputMask.Length || text.Count(x => char.IsDigit(x)) > InputMask.Substring(0, InputMask.IndexOf(decimalInputMaskDelimiter)).Length)
            {
              var selectionStart = AssociatedObject.TextBox.SelectionStart;
              text = text.Remove(removeAt - 1, 1);
              if (text.Count(x => char.IsDigit(x)) > InputMask.Substring(0, InputMask.IndexOf(decimalInputMaskDelimiter)).Length)
              {
                text += CultureSpecificDecimalDelimiter;
              }

              SetText(text);
              AssociatedObject.TextBox.SelectionStart = --selectionStart;
              keyEventArguments.Handled = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Space is re-sent as a one-character text input so it follows the same mask path as typed
    /// characters. Back and Delete without a selection remove one character through
    /// RemoveTextFromAssociatedTextBox, which skips SetText, so the mask is not checked and no new
    /// history entry is pushed; the caret stays at the removal point.
    /// </summary>
    private void HandleSpecialCharacterInput(object sender, KeyEventArgs keyEventArguments)
    {
      if (!AssociatedObject.IsControlDisabled)
      {
        if (keyEventArguments.Key == Key.Space)
        {
          keyEventArguments.Handled = true;
          var eventArguments = new TextCompositionEventArgs(null, new TextComposition(null, null, " "));
          eventArguments.RoutedEvent = keyEventArguments.RoutedEvent;
          AssociatedObjectPreviewTextInput(sender, eventArguments);
        }
        else if (AssociatedObject.TextBox.SelectionStart > 0 && keyEventArguments.Key == Key.Back)
        {
          keyEventArguments.Handled = true;
          var selectionStart = AssociatedObject.TextBox.SelectionStart - 1;
          RemoveTextFromAssociatedTextBox(selectionStart, 1);
          AssociatedObject.TextBox.SelectionStart = selectionStart;
        }
        else if (AssociatedObject.TextBox.SelectionStart < AssociatedObject.TextBox.Text.Length && keyEventArguments.Key == Key.Delete)
        {
          keyEventArguments.Handled = true;
          var selectionStart = AssociatedObject.TextBox.SelectionStart;
          RemoveTextFromAssociatedTextBox(AssociatedObject.TextBox.SelectionStart, 1);
          AssociatedObject.TextBox.SelectionStart = selectionStart;
        }
      }
    }

    /// <summary>
    /// Builds the would-be text by removing any selection and inserting the typed text at the old
    /// selection start, using PasswordText for password boxes so the clear text is edited. The
    /// event is always marked handled, so the TextBox never inserts the character itself, and a
    /// rejected input leaves the text without the removed selection.
    /// </summary>
    private void AssociatedObjectPreviewTextInput(object sender, TextCompositionEventArgs eventArguments)
    {
      if (!AssociatedObject.IsReadOnly)
      {
        // Insert is called on PasswordText below for password boxes, so a null value is replaced
        // by empty first.
        if (AssociatedObject.PasswordText == null)
        {
          AssociatedObject.PasswordText = string.Empty;
        }

        var selectionStart = AssociatedObject.TextBox.SelectionStart;
        TreatSelectedText();
        var text = ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject)
          ? AssociatedObject.PasswordText.Insert(selectionStart, eventArguments.Text)
          : AssociatedObject.TextBox.Text.Insert(selectionStart, eventArguments.Text);

        if (SetText(text))
        {
          // The caret advances by one even when the inserted text is longer; after an
          // auto-appended decimal separator it goes to the end instead.
          AssociatedObject.TextBox.SelectionStart = ++selectionStart;

          if (AssociatedObject.TextBox.Text.EndsWith(CultureSpecificDecimalDelimiter))
          {
            AssociatedObject.TextBox.Select(AssociatedObject.TextBox.Text.Length, 0);
          }
        }
        else
        {
          // A rejected character may still be the current delimiter, e.g. ':' typed into a full
          // time; it then moves the caret past the next delimiter rather than being inserted.
          HandleDelimiterInput(eventArguments.Text);
        }
        eventArguments.Handled = true;
      }
    }

    /// <summary>
    /// Removes the current selection. For a decimal mask whose selection contains the separator, if
    /// what remains would still be longer than the integer width, the range shrinks by one so its
    /// last character survives. E.g. "123.45" with "3." selected (start 2, length 2): "1245" is
    /// longer than 3, so only "3" is removed and "12.45" remains.
    /// </summary>
    private void TreatSelectedText()
    {
      if (AssociatedObject.TextBox.SelectionLength > 0)
      {
        int selectionStart = AssociatedObject.TextBox.SelectionStart;
        int selectionLength = AssociatedObject.TextBox.SelectionLength;

        if (IsDecimalInputMask() && AssociatedObject.TextBox.Text.Substring(selectionStart, selectionLength).Contains(CultureSpecificDecimalDelimiter))
        {
          var newValue = AssociatedObject.TextBox.Text.Remove(selectionStart, selectionLength);

          if (newValue.Length > InputMask.Substring(0, InputMask.IndexOf(decimalInputMaskDelimiter)).Length)
          {
            selectionLength--;
          }
        }

        RemoveTextFromAssociatedTextBox(selectionStart, selectionLength);
      }
    }

    /// <summary>
    /// Removes the same range from PasswordText as from the display text, which relies on both
    /// having one character per position.
    /// </summary>
    private void RemoveTextFromAssociatedTextBox(int selectionStart, int selectionLength)
    {
      AssociatedObject.TextBox.Text = AssociatedObject.TextBox.Text.Remove(selectionStart, selectionLength);
      if (ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject))
      {
        AssociatedObject.PasswordText = AssociatedObject.PasswordText.Remove(selectionStart, selectionLength);
      }
    }

    private void HandleDelimiterInput(string inputText) => SetSelectionStartAfterNextDelimiter(GetDelimiter(), inputText);

    private string GetDelimiter()
    {
      if (IsDecimalInputMask())
      {
        return CultureSpecificDecimalDelimiter;
      }
      else if (IsTimeInputMask())
      {
        return CultureSpecificTimeDelimiter;
      }
      else if (IsDateInputMask())
      {
        return CultureSpecificDateDelimiter;
      }

      return null;
    }

    /// <summary>
    /// Acts only when the rejected input is exactly the mode's culture delimiter; for masks without
    /// a delimiter, GetDelimiter returns null and nothing happens.
    /// </summary>
    private void SetSelectionStartAfterNextDelimiter(string delimiter, string inputText)
    {
      if (delimiter != null && inputText == delimiter)
      {
        var selectionStart = GetIndexAfterNextOccurenceOfDelimiter(AssociatedObject.TextBox.Text, delimiter,
          AssociatedObject.TextBox.SelectionStart);
        AssociatedObject.TextBox.SelectionStart = selectionStart;
      }
    }

    /// <summary>
    /// Finds out the index after next occurrence for a given delimiter in a text. This method starts at the given start
    /// point for the search process. If there is no match for the given delimiter a search starting at index 0 is done.
    /// </summary>
    private int GetIndexAfterNextOccurenceOfDelimiter(string text, string delimiter, int selectionStart)
    {
      // For example, "12:34" with caret 3 finds nothing after it, wraps to index 2 and returns 3;
      // with no delimiter at all, IndexOf gives -1 and the result is 0.
      var index = text.IndexOf(delimiter, selectionStart);
      if (!IsValidIndex(index))
      {
        index = text.IndexOf(delimiter, 0);
      }

      return index + 1;
    }

    private bool IsValidIndex(int index) => index >= 0;

    /// <summary>
    /// Normalizes the finished entry per mask mode, then sends it through SetText; a normalized
    /// text that the provider rejects leaves the box as it was. Only the empty-integer and decimal
    /// cases push to the binding source here, while date text is pushed from SetText.
    /// </summary>
    private void AssociatedObjectLostFocus(object sender, RoutedEventArgs eventArguments)
    {
      if (!AssociatedObject.IsReadOnly)
      {
        string text;
        bool setDataToSource = false;
        if (ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject))
        {
          text = AssociatedObject.PasswordText;
        }
        else
        {
          text = AssociatedObject.TextBox.Text;
        }

        // An empty integer field becomes "0".
        if (IsIntegerInputMask() && string.IsNullOrWhiteSpace(text))
        {
          text = "0";
          setDataToSource = true;
        }

        if (IsDecimalInputMask())
        {
          // Decimal places come from the part after the last '.', so "999.99" gives the format
          // {0:0.00}. Parsing and formatting use the current culture, "12" becomes "12.00", and
          // unparsable text becomes zero in that format.
          var decimalPlaces = InputMask.Split('.').LastOrDefault().Length;
          var cultureFormatString = "{0:0." + new string('0', decimalPlaces) + "}";
          text = decimal.TryParse(text, out decimal value) ? string.Format(cultureFormatString, value) : string.Format(cultureFormatString, 0);
          setDataToSource = true;
        }
        else if (IsTimeInputMask())
        {
          // Time and date text that cannot be converted is cleared rather than kept; an
          // ArgumentException from StringToDate is treated the same way.
          text = stringToTime.Parse(text) ?? string.Empty;
        }
        else if (IsDateInputMask())
        {
          try
          {
            if (StringToDate.ValidateInput(text))
            {
              text = StringToDate.ToDateString(text);
            }
            else
            {
              text = string.Empty;
            }
          }
          catch (System.ArgumentException)
          {
            text = string.Empty;
          }
        }

        SetText(text);

        if (setDataToSource)
        {
          BindingService.UpdateSource(AssociatedObject, BaseCaptionTextBoxView.TextProperty);
        }
      }
    }
    
    /// <summary>
    /// Rebuilds a decimal mask to the view's DecimalPlaces by keeping the integer part and
    /// appending one '9' per place, so "999.99" becomes "999.999" with 3 places and the integer
    /// mask "999" with 0. An all-'9' mask has no delimiter and stays unchanged. InputMask is set
    /// before the provider is recreated, because CreateMaskedTextProvider reads it.
    /// </summary>
    private void DecimalPlacesChanged(object sender, System.EventArgs e)
    {
      if ((IsDecimalInputMask() || IsIntegerInputMask()) && !string.IsNullOrWhiteSpace(InputMask))
      {
        var decimalPlaces = AssociatedObject.DecimalPlaces;
        if (decimalPlaces >= 0 && GetInputMaskDelimiter() is char delimiter)
        {
          var parts = SplitByDelimiter(InputMask, delimiter.ToString());
          var newPattern = parts.First();
          if (decimalPlaces > 0)
          {
            newPattern = $"{newPattern}{delimiter}{new string('9', decimalPlaces)}";
          }

          InputMask = newPattern;
          Provider = CreateMaskedTextProvider();
          SetText(stringToDecimal.Parse(AssociatedObject.TextBox.Text));
        }
      }
    }

    /// <summary>
    /// Returns false and changes nothing when text is null or the provider rejects it. The provider
    /// checks the padded copy, but the unpadded text is what is written to the view, except for
    /// password controls, which take the provider's masked and clear strings. Every caller passes
    /// the default selectionStart of 0.
    /// </summary>
    private bool SetText(string text, int selectionStart = 0)
    {
      var result = false;

      if (text != null)
      {
        text = HandleInputMaskForcesUpperCase(text);

        var target = text;

        // For example, mask "99:99" and text "123" become "12:3 " before the check.
        if (fractionLengths.Any())
        {
          target = PrepareStringForValidation(fractionLengths, target);
        }

        result = Provider.Set(target);

        if (result)
        {
          if (AssociatedObject.ControlType == ControlTypeCode.Password)
          {
            AssociatedObject.TextBox.Text = Provider.ToString(false);
            AssociatedObject.PasswordText = Provider.ToString(true);
            SaveEditToStack(text, selectionStart);
          }
          else if (AssociatedObject.ControlType == ControlTypeCode.Date)
          {
            if (string.IsNullOrWhiteSpace(text))
            {
              // Blank date text is stored as null, which also counts as valid and is pushed to the
              // binding source. Other text is pushed only if StringToDate accepts its output
              // format; otherwise the view gets an error message instead.
              text = null;
            }

            AssociatedObject.TextBox.Text = text;
            AssociatedObject.Text = text;
            SaveEditToStack(text, selectionStart);
            if (text == null || zaldeTra.StringToDate.ValidOutputFormat(text))
            {
              BindingService.UpdateSource(AssociatedObject, BaseCaptionTextBoxView.TextProperty);
            }
            else
            {
              AssociatedObject.ErrorMessage = "W3009: Datumeingabe fehlerhaft!";
            }
          }
          else
          {
            if (IsDecimalInputMask())
            {
              // i is the mask's integer width, and a separator-free whole number gets the culture
              // separator added: with "999.99", "123" becomes "123." and "1234" becomes "123.4".
              // The length test uses the parsed number, so "012" parses to 12, has two digits and
              // is left as typed.
              int i = InputMask.Split('.').FirstOrDefault().Length;
              if (int.TryParse(text, out int integerValue) && !text.Contains(CultureSpecificDecimalDelimiter))
              {
                if (integerValue.ToString().Length == i)
                {
                  text += CultureSpecificDecimalDelimiter;
                }
                else if (text.Length > i)
                {
                  text = text.Insert(i, CultureSpecificDecimalDelimiter);
                }
              }
            }
            AssociatedObject.TextBox.Text = text;
            AssociatedObject.Text = text;
            SaveEditToStack(text, selectionStart);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// This method creates a target string with all fractions padded right to compensate oversized fractions.
    /// </summary>
    /// <param name="fractionLengths">Fraction lengths according to the values in the input mask.</param>
    /// <param name="text">A text that meets the input mask pattern.</param>
    /// <returns></returns>
    private string PrepareStringForValidation(IEnumerable<int> fractionLengths, string text)
    {
      // Splits on the culture delimiter but takes the widths from the mask, so with a ',' decimal
      // separator, "12,5" against "999.99" becomes "12 ,5 ".
      var delimiter = GetDelimiter();
      var fractions = CreateFractions(fractionLengths, delimiter, text);

      return string.Join(delimiter, fractions);
    }

    /// <summary>
    /// Creates a collection of fractions according to a collection of lengths.
    /// </summary>
    /// <param name="fractionLengths">Fraction lengths according to the values in the input mask.</param>
    /// <param name="delimiter">Fraction delimiting string.</param>
    /// <param name="text">A text that meets the input mask pattern.</param>
    /// <returns></returns>
    private IEnumerable<string> CreateFractions(IEnumerable<int> fractionLengths, string delimiter, string text)
    {
      IList<string> fractions = SplitByDelimiter(text, delimiter);
      fractions = OverflowOversizedFractions(fractionLengths, fractions);

      // After overflow, the first fractionLengths.Count() parts are padded and missing ones are
      // added as spaces, e.g. "12" against "99:99" becomes "12:  "; parts beyond the mask's count
      // stay as they are.
      for (int i = 0; i < fractionLengths.Count(); i++)
      {
        CompleteFraction(fractions, fractionLengths, i);
      }

      return fractions;
    }

    private IList<string> SplitByDelimiter(string text, string delimiter) => text.Split(new[] { delimiter }, StringSplitOptions.None).ToList();

    /// <summary>
    /// If a fraction is oversized, then this method will move the mismatching string to the following fraction.
    /// If there is no following fraction, a new fraction will be added to take over the mismatching string.
    /// </summary>
    /// <param name="fractionLengths">Fraction lengths according to the values in the input mask.</param>
    /// <param name="fractions">A collection of string fractions.</param>
    /// <returns></returns>
    private IList<string> OverflowOversizedFractions(IEnumerable<int> fractionLengths, IList<string> fractions)
    {
      var fractionIndex = 0;

      // A single pass left to right prepends each oversized part's excess to the next part, which
      // is then checked in turn. E.g. "12345" against "99:99": ["12345"] becomes ["12","345"],
      // then ["12","34","5"], and the third part lies past the mask's count and is not checked.
      while (fractionIndex < fractions.Count && fractionIndex < fractionLengths.Count())
      {
        int fractionLength = fractionLengths.ElementAt(fractionIndex);
        string fraction = fractions.ElementAt(fractionIndex);

        if (fraction.Length <= fractionLength)
        {
          fractionIndex++;
          continue;
        }

        OverflowFraction(fractions, fraction, fractionIndex, fractionLength);

        fractionIndex++;
      }

      return fractions;
    }

    /// <summary>
    /// Completes a fraction to the width as according to the input mask. If the corresponding fraction does not exist,
    /// a new fraction will be added to provide one. The new fraction will not be padded the the width as according to the
    /// input mask. This is expected to happen on next run of the Provider's Set method.
    /// </summary>
    private void CompleteFraction(IList<string> fractions, IEnumerable<int> fractionLengths, int fractionIndex)
    {
      if (fractionIndex < fractions.Count)
      {
        fractions[fractionIndex] = PadFractionRight(fractions[fractionIndex], fractionLengths.ElementAt(fractionIndex));
      }
      else
      {
        fractions.Add(CreateFraction(fractionLengths.ElementAt(fractionIndex)));
      }
    }

    /// <summary>
    /// Moves mismatching string portions inside a fraction to the following fraction. If there is no facility a new fraction
    /// as the last element in the fractions collection will be added.
    /// </summary>
    private void OverflowFraction(IList<string> fractions, string fraction, int fractionIndex, int fractionLength)
    {
      string overflow = fraction.Substring(fractionLength);

      if (fractionIndex + 1 < fractions.Count())
      {
        fractions[fractionIndex + 1] = overflow + fractions[fractionIndex + 1];
      }
      else
      {
        fractions.Add(overflow);
      }

      fractions[fractionIndex] = fraction.Substring(0, fractionLength);
    }

    private string PadFractionRight(string fraction, int fractionLength) =>
          fraction.PadRight(fractionLength, ' ');

    private string CreateFraction(int fractionLength) => new(' ', fractionLength);

    private string HandleInputMaskForcesUpperCase(string text)
    {
      if (InputMaskForcesUpperCase(InputMask))
      {
        text = text.ToUpper();
      }

      return text;
    }

    private bool InputMaskForcesUpperCase(string inputMask) => inputMask.Contains(inputMaskForceUpperCaseCharacter);

    /// <summary>
    /// Builds the result the same way typing does: the selection is removed, the clipboard string
    /// is inserted at the caret, and SetText checks the whole. On success the caret lands after the
    /// pasted text; the built-in paste is cancelled either way, so a rejected paste inserts
    /// nothing.
    /// </summary>
    private void Pasting(object sender, DataObjectPastingEventArgs eventArguments)
    {
      if (!AssociatedObject.IsReadOnly)
      {
        int selectionStart = AssociatedObject.TextBox.SelectionStart;
        int selectionLength = AssociatedObject.TextBox.SelectionLength;
        string text = ControlService.IsCaptionTextBoxPasswordTextBox(AssociatedObject)
          ? AssociatedObject.PasswordText ?? string.Empty
          : AssociatedObject.TextBox.Text;
        string pasteText = eventArguments.DataObject.GetData(typeof(string)).ToString();

        if (selectionLength > 0)
        {
          text = text.Remove(selectionStart, selectionLength);
        }

        text = text.Insert(selectionStart, pasteText);
        if (SetText(text))
        {
          AssociatedObject.TextBox.CaretIndex = selectionStart + pasteText.Length;
        }
        eventArguments.CancelCommand();
      }
    }

    /// <summary>
    /// For date masks, OemPlus and OemMinus move a parsable date one day forward or back, parsed
    /// and printed with the current culture; the key is not marked handled here. Exceptions, such
    /// as AddDays leaving DateTime's range, are swallowed and leave the text unchanged.
    /// </summary>
    private void TextBox_PreviewKeyDownForDateTime(object sender, KeyEventArgs e)
    {
      if (IsDateInputMask() && e.Key.In(Key.OemPlus, Key.OemMinus) && !AssociatedObject.IsControlDisabled)
      {
        try
        {
          if (DateTime.TryParse(AssociatedObject.TextBox.Text, out DateTime dateValue))
          {
            var dayChange = e.Key == Key.OemPlus ? 1 : -1;
            SetText(dateValue.AddDays(dayChange).ToShortDateString());
          }
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// While the view is read-only or disabled, each text change resets the history to one entry
    /// holding the current text with the caret at its end, so undo cannot step back past text set
    /// while editing was off.
    /// </summary>
    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      if (AssociatedObject.IsReadOnly || AssociatedObject.IsDisabled)
      {
        _editingHistory.Clear();
        _undoHistory.Clear();
        _editingHistory.Push((AssociatedObject.TextBox.Text, AssociatedObject.TextBox.Text.Length));
      }
    }

    /// <summary>
    /// Keeps the caret stored with the current history entry in step with the TextBox.
    /// </summary>
    private void TextBox_SelectionChanged(object sender, RoutedEventArgs e) => UpdateCaretIndexHistory(AssociatedObject.TextBox.CaretIndex);

    /// <summary>
    /// Ctrl+Z undoes and Ctrl+Y redoes; only the left Control key is checked, and the key is marked
    /// handled.
    /// </summary>
    private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (Keyboard.IsKeyDown(Key.LeftCtrl) && !AssociatedObject.IsControlDisabled)
      {
        if (e.Key.In(Key.Z, Key.Y))
        {
          if (e.Key == Key.Z)
          {
            DoUndo();
          }
          else
          {
            DoRedo();
          }
          e.Handled = true;
        }
      }
    }
    
    /// <summary>
    /// Moves the newest undone state back onto the editing stack and shows it. The flag keeps
    /// SaveEditToStack from treating the restore as a new edit, which would clear the redo stack.
    /// </summary>
    private void DoRedo()
    {
      if (_undoHistory.Count > 0)
      {
        _editingHistory.Push(_undoHistory.Pop());
        _isInHistoryOperation = true;
        var (text, caretIndex) = _editingHistory.Peek();
        SetText(text);
        AssociatedObject.TextBox.SelectionStart = caretIndex;

        _isInHistoryOperation = false;
      }
    }

    /// <summary>
    /// Requires two entries so the oldest state is never popped; the current state moves to the
    /// redo stack, and the one below it is shown with its stored caret.
    /// </summary>
    private void DoUndo()
    {
      if (_editingHistory.Count > 1)
      {
        _undoHistory.Push(_editingHistory.Pop());
        _isInHistoryOperation = true;
        var (text, caretIndex) = _editingHistory.Peek();
        SetText(text);
        AssociatedObject.TextBox.SelectionStart = caretIndex;

        _isInHistoryOperation = false;
      }
    }

    /// <summary>
    /// A text equal to the top entry only updates that entry's caret. A new text is pushed and
    /// clears redo; its caret is selectionStart + 1, raised to the text length when the text is
    /// longer, so with the usual 0 and text "12:3 " the stored caret is 5.
    /// </summary>
    private void SaveEditToStack(string text, int selectionStart)
    {
      if (text != null)
      {
        if (!_isInHistoryOperation)
        {
          var duplicatedEditValue = _editingHistory.Count > 0 && _editingHistory.Peek().text == text;
          if (!duplicatedEditValue)
          {
            if (text.Length > ++selectionStart)
            {
              selectionStart = text.Length;
            }
            _editingHistory.Push((text, selectionStart));
            _undoHistory.Clear();
          }
          else
          {
            UpdateCaretIndexHistory(selectionStart);
          }
        }
        else if (_editingHistory.Count > 0 && _editingHistory.Peek().text == text)
        {
          UpdateCaretIndexHistory(selectionStart);
        }
      }
    }

    /// <summary>
    /// Replaces the top entry's caret. A caret of 0 leaves it unchanged, and a caret inside the
    /// text is raised to the text length, e.g. caret 2 on "1234" stores 4, so the stored caret
    /// points at or past the end.
    /// </summary>
    private void UpdateCaretIndexHistory(int caretIndex)
    {
      if (_editingHistory.Count > 0)
      {
        var content = _editingHistory.Pop();
        if (caretIndex != 0)
        {
          content.caretIndex = caretIndex;
          if (content.text.Length > caretIndex)
          {
            content.caretIndex = content.text.Length;
          }
        }
        _editingHistory.Push(content);
      }
    }
  }
  #endregion

  #region TextBoxTextBlockSwitchBehavior
  /// <summary>
  /// Decides which visual represents content and switchlogic by visibility
  /// </summary>
  public class TextBoxTextBlockSwitchBehavior : Behavior<TextBox>
  {
    /// <summary>
    /// The property is registered as UIElement while the accessor casts to TextBlock, so any other
    /// element reads back as null.
    /// </summary>
    public static readonly DependencyProperty TextBlockElementProperty =
      DependencyProperty.Register(nameof(TextBlockElement), typeof(UIElement), typeof(TextBoxTextBlockSwitchBehavior));

    public TextBlock TextBlockElement
    {
      get { return GetValue(TextBlockElementProperty) as TextBlock; }
      set { SetValue(TextBlockElementProperty, value); }
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.LostFocus += AssociatedObjectLostFocus;
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.LostFocus -= AssociatedObjectLostFocus;
    }

    /// <summary>
    /// Collapses the TextBox and shows TextBlockElement whenever the box loses focus;
    /// TextBlockElement must be set, since it is used without a null check.
    /// </summary>
    private void AssociatedObjectLostFocus(object sender, RoutedEventArgs e)
    {
      var textBox = sender as TextBox;
      if (textBox != null)
      {
        textBox.Visibility = Visibility.Collapsed;
        TextBlockElement.Visibility = Visibility.Visible;
      }
    }
  }
  #endregion // TextBoxTextBlockSwitchBehavior

  #region TextBlockTextBoxSwitchBehavior
  /// <summary>
  /// Counterpart of TextBoxTextBlockSwitchBehavior: a click on the text block shows and focuses
  /// its text box in its place
  /// </summary>
  public class TextBlockTextBoxSwitchBehavior : Behavior<TextBlock>
  {
    public static readonly DependencyProperty TextBoxElementProperty =
      DependencyProperty.Register(nameof(TextBoxElement), typeof(UIElement), typeof(TextBlockTextBoxSwitchBehavior));

    /// <summary>
    /// Any value that is not a TextBox reads back as null here, because the property is registered
    /// as UIElement.
    /// </summary>
    public TextBox TextBoxElement
    {
      get { return GetValue(TextBoxElementProperty) as TextBox; }
      set { SetValue(TextBoxElementProperty, value); }
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.MouseLeftButtonDown += AssociatedObjectMouseLeftButtonDown;
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.MouseLeftButtonDown -= AssociatedObjectMouseLeftButtonDown;
    }

    /// <summary>
    /// The text block is collapsed and the text box shown and focused, so its LostFocus switches
    /// back. TextBoxElement must be set, or this throws. The click is not marked handled, so the
    /// grid still selects the row.
    /// </summary>
    private void AssociatedObjectMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      var textBlock = sender as TextBlock;
      if (textBlock != null)
      {
        textBlock.Visibility = Visibility.Collapsed;
        TextBoxElement.Visibility = Visibility.Visible;
        TextBoxElement.Focus();
      }
    }
  }
  #endregion // TextBlockTextBoxSwitchBehavior
}
