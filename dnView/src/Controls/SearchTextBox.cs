/*
 * Turns an editable ComboBox into a search box that also suggests tags. Text starting with '#'
 * filters UserTagSource by name prefix into the drop-down, while other text is pushed to the Text
 * binding on Enter or on focus loss. Template parts are looked up in OnApplyTemplate, and the
 * input handlers are attached in the Loaded handler, so both must have run before typing has any
 * effect. A recognized tag is confirmed either by marking its UserTagModel as selected or by
 * passing it to TagValueChangedCommand.
 */
namespace dnView.Controls
{
    using solvaFen;
    using solvaFen.Models;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Declares the named template parts that a custom template provides: the editable text box and
    /// the tag icon button.
    /// </summary>
    [global::System.Windows.TemplatePart(Name = "PART_EditableTextBox", Type = typeof(TextBox))]
    [global::System.Windows.TemplatePart(Name = "PART_IconButton", Type = typeof(MentionIconButton))]
    public class SearchTextBox : ComboBox
    {
        // Properties
        public Brush WaterMarkTextBrush
        {
            get { return (Brush)GetValue(SearchTextBox.WaterMarkTextBrushProperty); }
            set { SetValue(SearchTextBox.WaterMarkTextBrushProperty, value); }
        }

        public Brush TextSelectionBrush
        {
            get { return (Brush)GetValue(SearchTextBox.TextSelectionBrushProperty); }
            set { SetValue(SearchTextBox.TextSelectionBrushProperty, value); }
        }

        public Style TagIconButtonStyle
        {
            get { return (Style)GetValue(SearchTextBox.TagIconButtonStyleProperty); }
            set { SetValue(SearchTextBox.TagIconButtonStyleProperty, value); }
        }

        public string WaterMarkDefaultText
        {
            get { return (string)GetValue(SearchTextBox.WaterMarkDefaultTextProperty); }
            set { SetValue(SearchTextBox.WaterMarkDefaultTextProperty, value); }
        }

        public IEnumerable<UserTagModel> UserTagSource
        {
            get { return (IEnumerable<UserTagModel>)GetValue(SearchTextBox.UserTagSourceProperty); }
            set { SetValue(SearchTextBox.UserTagSourceProperty, value); }
        }

        public bool AreUserTagsEnabled
        {
            get { return (bool)GetValue(SearchTextBox.AreUserTagsEnabledProperty); }
            set { SetValue(SearchTextBox.AreUserTagsEnabledProperty, value); }
        }

        /// <summary>
        /// Set only by FilterTagSource: true while the drop-down lists tag names, false when it
        /// shows a single message string instead.
        /// </summary>
        public bool CanSelectItem
        {
            get { return (bool)GetValue(SearchTextBox.CanSelectItemProperty); }
            private set { SetValue(SearchTextBox.CanSelectItemProperty, value); }
        }

        /// <summary>
        /// When this is null, a confirmed tag is marked as selected directly instead of being
        /// passed to a command.
        /// </summary>
        public DelegateCommand TagValueChangedCommand
        {
            get { return (DelegateCommand)GetValue(SearchTextBox.TagValueChangedCommandProperty); }
            set { SetValue(SearchTextBox.TagValueChangedCommandProperty, value); }
        }

        /// <summary>
        /// Computed by UpdateWaterMarkText; the private setter lets bindings read the value but not
        /// write it.
        /// </summary>
        public string WaterMarkText
        {
            get { return (string)GetValue(SearchTextBox.WaterMarkTextProperty); }
            private set { SetValue(SearchTextBox.WaterMarkTextProperty, value); }
        }

        // Constructor
        static SearchTextBox()
        {
            // Points the default style key at this type, so the theme style for SearchTextBox is
            // used rather than the ComboBox one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(SearchTextBox), new FrameworkPropertyMetadata(
                    typeof(SearchTextBox)));
        }

        public SearchTextBox()
        {
            // Only Loaded is hooked here; the input, selection and focus handlers are attached
            // once the control has loaded.
            Loaded += SearchTextBox_Loaded;
        }

        // Overrides
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A part missing from the template comes back null, and the checks below then skip
            // wiring that part.
            PART_EditableTextBox = GetTemplateChild("PART_EditableTextBox") as TextBox;
            PART_IconButton = GetTemplateChild("PART_IconButton") as MentionIconButton;

            if (PART_IconButton is not null)
            {
                PART_IconButton.Click += PART_IconButton_Click;
            }

            if (PART_EditableTextBox is not null)
            {
                PART_EditableTextBox.TextChanged += PART_EditableTextBox_TextChanged;
                // Runs here so the watermark matches any text already present when the template is
                // applied.
                UpdateWaterMarkText();
            }
        }

        // Dependency property change handler methods
        private void SearchTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            PreviewTextInput += SearchTextBox_PreviewTextInput;
            PreviewKeyUp += SearchTextBox_PreviewKeyUp;
            DataObject.AddPastingHandler(this, SearchTextBox_Pasting);
            KeyDown += SearchTextBox_KeyDown;
            SelectionChanged += SearchTextBox_SelectionChanged;
            LostFocus += SearchTextBox_LostFocus;
        }

        private void SearchTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // PreviewTextInput fires before the character is inserted, so the text is rebuilt with
            // the input at the caret. For example, "#ab" with the caret at 3 and input "c" filters
            // on "#abc".
            string text = PART_EditableTextBox.Text.Insert(PART_EditableTextBox.CaretIndex, e.Text);

            FilterTagSource(text);
        }

        private void SearchTextBox_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Deletions raise no text input, so the filter and watermark are refreshed on key
                // release, when the text box already reflects the deletion.
                case System.Windows.Input.Key.Back:
                case System.Windows.Input.Key.Delete:
                    FilterTagSource(PART_EditableTextBox.Text);
                    UpdateWaterMarkText();

                    break;
                default:

                    break;
            }
        }

        private void SearchTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            var dataObject = (System.Windows.Controls.ComboBox)sender;
            var pastedText = (string)e.DataObject.GetData(typeof(string));
            // Filters on the text as it will look after the paste, inserted at the caret. When the
            // ComboBox Text is null, the pasted text alone is filtered.
            string currentText = dataObject.Text?.Insert(PART_EditableTextBox.CaretIndex, pastedText) ?? pastedText;
            FilterTagSource(currentText);
        }

        private void PART_IconButton_Click(object sender, RoutedEventArgs e)
        {
            // A click while the list is open closes it and clears a lone '#', so no empty tag
            // prefix is left behind.
            if (IsDropDownOpen)
            {
                IsDropDownOpen = false;

                if (PART_EditableTextBox.Text?.Trim() == "#")
                {
                    PART_EditableTextBox.Text = string.Empty;
                }
            }
            else
            {
                var text = PART_EditableTextBox.Text;

                // Otherwise this starts tag mode. Empty text becomes "#", and text without a
                // leading '#' gets one prefixed, so "foo" becomes "#foo". Filtering then opens the
                // drop-down.
                if (string.IsNullOrWhiteSpace(text))
                {
                    text = "#";

                    SetEditableTextBoxText("#");
                }

                if (text.ToCharArray().FirstOrDefault() != '#')
                {
                    text = $"#{text}";

                    SetEditableTextBoxText(text);
                }

                FilterTagSource(text);
            }
        }

        private void SearchTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                var text = PART_EditableTextBox.Text;

                // Enter confirms a tag only when the list is open and the text names an existing
                // tag; the '#' or '##' prefix is stripped before the lookup.
                if (IsDropDownOpen && !string.IsNullOrWhiteSpace(text) && IsUserTagValid(text))
                {
                    SelectUserTagValue(RemoveTagMarks(text));
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        // Enter on empty or whitespace text moves focus onward instead of
                        // searching.
                        dnView.Services.InputService.MoveFocusToNextControl();
                    }
                    else
                    {
                        // The flag tells the next LostFocus not to push the same term a second
                        // time, and _latestSearchTerm records the term that was pushed.
                        _isUpdatingText = true;
                        _latestSearchTerm = this.Text;

                        UpdateTextBindingSource();
                    }
                }
            }
        }

        private void SearchTextBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedItem is UserTagModel comboBoxItem)
            {
                // Client-dependent tags get one '#' and others get "##", the two prefixes
                // RemoveTagMarks strips. The flag lets LostFocus treat this text as a tag even
                // without a typed '#'.
                Text = $"{(comboBoxItem.IsClientDependend ? "#" : "##")}{comboBoxItem.Name}";
                _isCurrentTextTagValue = true;
            }
        }

        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // A tag is committed on focus loss only when all of these hold: the text starts with
            // '#' or came from a list selection, it names an existing tag, and the owning
            // MentionWindow is not closing.
            if ((PART_EditableTextBox.Text.StartsWith("#") || _isCurrentTextTagValue) && IsUserTagValid(PART_EditableTextBox.Text) && !IsWindowUnloading())
            {
                // Text is cleared before the tag is applied, so the box ends up empty; the backup
                // keeps the name for the lookup.
                var textBackUp = Text;
                Text = string.Empty;
                _isCurrentTextTagValue = false;

                // Single throws unless exactly one tag matches the name with the leading '#' marks
                // stripped.
                var tagSource = UserTagSource.Single(x => string.Equals(x.Name, RemoveTagMarks(textBackUp), StringComparison.OrdinalIgnoreCase));

                if (TagValueChangedCommand is not null)
                {
                    TagValueChangedCommand.Execute(tagSource);
                }
                else
                {
                    tagSource.IsSelected = true;
                }
            }
            else if (!_isUpdatingText && (Text is null || !Text.Equals(_latestSearchTerm)))
            {
                UpdateTextBindingSource();
                _latestSearchTerm = Text;
            }
            else
            {
                // Consumes the flag set by Enter, so the next focus loss is evaluated normally
                // again.
                _isUpdatingText = false;
            }
        }

        private void PART_EditableTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateWaterMarkText();
        }

        private void UpdateTextBindingSource()
        {
            // Deferred through the dispatcher so it runs after the current input event. It pushes
            // the ComboBox Text to its bound source and expects Text to carry a binding.
            this.Dispatcher.BeginInvoke(new Action(() => this.GetBindingExpression(TextProperty).UpdateSource()));
        }

        private bool ValidateUserTagSource()
        {
            // The raw value is checked first, so Any() is never called on a null source.
            return GetValue(UserTagSourceProperty) is not null && UserTagSource.Any();
        }

        private void FilterTagSource(string text)
        {
            // Tag mode needs tags enabled and a leading '#'. Null or any other text clears
            // ItemsSource and closes the list.
            if (AreUserTagsEnabled && (text?.StartsWith("#") ?? false))
            {
                CanSelectItem = true;

                var tagSourceTextComboBoxItems = new List<string>();

                if (ValidateUserTagSource())
                {
                    // Only the first '#' is dropped, so "##ab" filters for names starting with
                    // "#ab".
                    var tagValue = text.Remove(0, 1);
                    tagSourceTextComboBoxItems.AddRange(UserTagSource.Where(s => s.Name.StartsWith(tagValue, StringComparison.InvariantCultureIgnoreCase)).Select(x => x.Name));
                }
                else
                {
                    // Without any tags, or later without any match, a single message string is
                    // listed and CanSelectItem is cleared, marking the entry as a message rather
                    // than a tag name.
                    tagSourceTextComboBoxItems.Add("Keine Tags vorhanden");
                    CanSelectItem = false;
                }

                if (!tagSourceTextComboBoxItems.Any())
                {
                    tagSourceTextComboBoxItems.Add("Keine passenenden Tags gefunden");
                    CanSelectItem = false;
                }

                ItemsSource = tagSourceTextComboBoxItems;
                IsDropDownOpen = true;
            }
            else
            {
                ItemsSource = null;
                IsDropDownOpen = false;
            }
        }

        private void UpdateWaterMarkText()
        {
            var editableTextBoxText = PART_EditableTextBox.Text;
            string waterMarkText = null;

            if (string.IsNullOrEmpty(editableTextBoxText))
            {
                // Empty text shows WaterMarkDefaultText, or the built-in hint when that is unset.
                waterMarkText = this.WaterMarkDefaultText ?? "Schnellsuche oder #Tags";
            }
            else if (editableTextBoxText.StartsWith("#") && CanSelectItem && this.ItemsSource is IEnumerable<UserTagModel> tagSourceItemSource)
            {
                var firstItemName = tagSourceItemSource?.FirstOrDefault()?.Name;

                // Builds a completion preview from the typed text plus the rest of the first
                // item's name. For "#ab" and the name "abcd", Remove(0, 2) leaves "cd", giving
                // "#abcd". Names shorter than the typed text, counting its '#', get no preview.
                if (!string.IsNullOrWhiteSpace(firstItemName) && !(firstItemName.Length < editableTextBoxText.Length))
                {
                    waterMarkText = editableTextBoxText + firstItemName.Remove(0, editableTextBoxText.Length - 1);
                }
            }

            // Any case not matched above leaves null, which clears the watermark.
            WaterMarkText = waterMarkText;
        }

        private void SetEditableTextBoxText(string text)
        {
            PART_EditableTextBox.Text = text;

            // Deferred through the dispatcher so it runs after the current event, leaving the
            // caret after the last character with nothing selected.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                PART_EditableTextBox.SelectionLength = 0;
                PART_EditableTextBox.CaretIndex = text?.Length ?? 0;
            }));
        }

        private bool IsUserTagValid(string text)
        {
            text = RemoveTagMarks(text);

            // Looks for an exact, case-insensitive name match after the marks are stripped;
            // returns false when UserTagSource is null.
            return UserTagSource?.Any(x => string.Equals(x.Name, text, StringComparison.OrdinalIgnoreCase)) ?? false;
        }

        private static string RemoveTagMarks(string text)
        {
            // "##" is checked first because such text also starts with "#". So "##x" and "#x" both
            // yield "x", and "x" stays as it is.
            if (text.StartsWith("##"))
            {
                return text.Remove(0, 2);
            }
            else if (text.StartsWith("#"))
            {
                return text.Remove(0, 1);
            }
            return text;
        }

        private void SelectUserTagValue(string tag)
        {
            // Single throws unless exactly one tag has this name, ignoring case.
            var result = UserTagSource.Single(x => string.Equals(x.Name, tag, StringComparison.InvariantCultureIgnoreCase));

            result.IsSelected = true;
        }

        private bool IsWindowUnloading()
        {
            // Returns false when the control is not hosted in a MentionWindow, so focus loss then
            // commits tags normally.
            return (Window.GetWindow(this) as MentionWindow)?.IsClosing ?? false;
        }

        // Dependency properties
        public static readonly DependencyProperty WaterMarkTextBrushProperty =
            DependencyProperty.Register(nameof(WaterMarkTextBrush),
                typeof(Brush), typeof(SearchTextBox));

        public static readonly DependencyProperty TextSelectionBrushProperty =
            DependencyProperty.Register(nameof(TextSelectionBrush),
                typeof(Brush), typeof(SearchTextBox));

        public static readonly DependencyProperty TagIconButtonStyleProperty =
            DependencyProperty.Register(nameof(TagIconButtonStyle),
                typeof(Style), typeof(SearchTextBox));

        public static readonly DependencyProperty WaterMarkDefaultTextProperty =
            DependencyProperty.Register(nameof(WaterMarkDefaultText),
                typeof(string), typeof(SearchTextBox));

        public static readonly DependencyProperty UserTagSourceProperty =
            DependencyProperty.Register(nameof(UserTagSource),
                typeof(IEnumerable<UserTagModel>), typeof(SearchTextBox));

        /// <summary>
        /// Tags are enabled by default.
        /// </summary>
        public static readonly DependencyProperty AreUserTagsEnabledProperty =
            DependencyProperty.Register(nameof(AreUserTagsEnabled),
                typeof(bool), typeof(SearchTextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty CanSelectItemProperty =
            DependencyProperty.Register(nameof(CanSelectItem),
                typeof(bool), typeof(SearchTextBox));

        public static readonly DependencyProperty TagValueChangedCommandProperty =
            DependencyProperty.Register(nameof(TagValueChangedCommand),
                typeof(DelegateCommand), typeof(SearchTextBox));
        /// <summary>
        /// The default equals the built-in hint that UpdateWaterMarkText uses for empty text.
        /// </summary>
        public static readonly DependencyProperty WaterMarkTextProperty =
            DependencyProperty.Register(nameof(WaterMarkText),
                typeof(string), typeof(SearchTextBox), new PropertyMetadata("Schnellsuche oder #Tags"));

        // Fields
        private bool _isCurrentTextTagValue = false;
        /// <summary>
        /// Together with _latestSearchTerm, this flag coordinates Enter and LostFocus so that a
        /// search term is pushed to the binding once rather than twice.
        /// </summary>
        private bool _isUpdatingText = false;
        private string _latestSearchTerm = "";

        /// <summary>
        /// Template parts, which stay null until OnApplyTemplate finds them.
        /// </summary>
        private TextBox PART_EditableTextBox;
        private MentionIconButton PART_IconButton;
    }
}
