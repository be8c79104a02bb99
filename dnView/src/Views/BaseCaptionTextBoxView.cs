/*
 * Serves as the shared base for captioned text-entry views, exposing their settings as dependency
 * properties and wiring the inner text box once the view is loaded. A change to ReferenceTableName
 * and each edit in the inner box are both surfaced as bubbling routed events on the view itself. A
 * Loaded handler, registered once in OnInitialized, attaches a validation rule to the Text
 * binding. Only when the instance is exactly a CaptionTextBoxView does it also hook the template
 * part named "TextBox", add an input-mask behavior and sync password text. Because Loaded can fire
 * more than once, each of those steps guards against repeating itself.
 */
using dnView.Behaviors;
using solvaFen.Enums;
using Microsoft.Xaml.Behaviors;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using zaldeTra;
using pelveRel.DDFactory;
using dnView.Services;
using System.Windows.Controls.Primitives;

namespace dnView.Views
{
    /// <summary>
    /// Most members are plain dependency properties with no change callbacks, so setting them only
    /// stores a value; ReferenceTableName is the only one that reacts to a change.
    /// </summary>
    public class BaseCaptionTextBoxView : BaseCaptionControlView
    {
        /// <summary>
        /// DataType is passed to BindingService.AddValidationRule in the Loaded handler, so it has
        /// to be set by the time the view loads to shape the validation rule.
        /// </summary>
        public static readonly DependencyProperty DataTypeProperty = DependencyProperty.Register("DataType", typeof(Type), typeof(BaseCaptionTextBoxView));
        public Type DataType { get => GetValue(DataTypeProperty) as Type; set => SetValue(DataTypeProperty, value); }
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(BaseCaptionTextBoxView));
        public string Text { get => GetValue(TextProperty) as string; set => SetValue(TextProperty, value); }
        public static readonly DependencyProperty BackupTextProperty = DependencyProperty.Register("BackupText", typeof(string), typeof(BaseCaptionTextBoxView));
        public string BackupText { get => GetValue(BackupTextProperty) as string; set => SetValue(BackupTextProperty, value); }
        public static readonly DependencyProperty TextBoxContextMenuProperty = DependencyProperty.Register("TextBoxContextMenu", typeof(ContextMenu), typeof(BaseCaptionTextBoxView));
        public ContextMenu TextBoxContextMenu { get => GetValue(TextBoxContextMenuProperty) as ContextMenu; set => SetValue(TextBoxContextMenuProperty, value); }
        public static readonly DependencyProperty AdditionalTextProperty = DependencyProperty.Register("AdditionalText", typeof(string), typeof(BaseCaptionTextBoxView));
        public string AdditionalText { get => GetValue(AdditionalTextProperty) as string; set => SetValue(AdditionalTextProperty, value); }
        public static readonly DependencyProperty AdditionalTextStyleProperty = DependencyProperty.Register("AdditionalTextStyle", typeof(Style), typeof(BaseCaptionTextBoxView));
        public Style AdditionalTextStyle { get => GetValue(AdditionalTextStyleProperty) as Style; set => SetValue(AdditionalTextStyleProperty, value); }
        public static readonly DependencyProperty AdditionalTextBlockStyleProperty = DependencyProperty.Register("AdditionalTextBlockStyle", typeof(Style), typeof(BaseCaptionTextBoxView));
        public Style AdditionalTextBlockStyle { get => GetValue(AdditionalTextBlockStyleProperty) as Style; set => SetValue(AdditionalTextBlockStyleProperty, value); }
        /// <summary>
        /// Registered with a change callback, which WPF invokes only when the stored value actually
        /// changes, so assigning the same name twice raises the event once.
        /// </summary>
        public static readonly DependencyProperty ReferenceTableNameProperty = DependencyProperty.Register("ReferenceTableName", typeof(string), typeof(BaseCaptionTextBoxView), new PropertyMetadata(OnReferenceTableNamePropertyChanged));
        public string ReferenceTableName { get => GetValue(ReferenceTableNameProperty) as string; set => SetValue(ReferenceTableNameProperty, value); }
        private static void OnReferenceTableNamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseCaptionTextBoxView captvw = (BaseCaptionTextBoxView)d;
            // Turns the property change into a bubbling ReferenceTableNameChanged event with the
            // view as source, so an ancestor can react without watching the property on every
            // view.
            captvw.RaiseEvent(new RoutedEventArgs(ReferenceTableNameChangedProperty, captvw));
        }
        public static readonly RoutedEvent ReferenceTableNameChangedProperty = EventManager.RegisterRoutedEvent("ReferenceTableNameChanged", RoutingStrategy.Bubble, typeof(RoutedEvent), typeof(BaseCaptionTextBoxView));
        public event RoutedEventHandler ReferenceTableNameChanged { add { AddHandler(ReferenceTableNameChangedProperty, value); } remove { RemoveHandler(ReferenceTableNameChangedProperty, value); } }
        public static readonly DependencyProperty MandatoryIconStyleProperty = DependencyProperty.Register("MandatoryIconStyle", typeof(Style), typeof(BaseCaptionTextBoxView));
        public Style MandatoryIconStyle { get => GetValue(MandatoryIconStyleProperty) as Style; set => SetValue(MandatoryIconStyleProperty, value); }
        public static readonly DependencyProperty DialogButtonStyleProperty = DependencyProperty.Register("DialogButtonStyle", typeof(Style), typeof(BaseCaptionTextBoxView));
        public Style DialogButtonStyle { get => GetValue(DialogButtonStyleProperty) as Style; set => SetValue(DialogButtonStyleProperty, value); }
        public static readonly DependencyProperty AdditionalNameProperty = DependencyProperty.Register("AdditionalName", typeof(string), typeof(BaseCaptionTextBoxView));
        public string AdditionalName { get => GetValue(AdditionalNameProperty) as string; set => SetValue(AdditionalNameProperty, value); }
        public static readonly DependencyProperty ReferenceTableReadProperty = DependencyProperty.Register("ReferenceTableRead", typeof(IDDRead), typeof(BaseCaptionTextBoxView));
        public IDDRead ReferenceTableRead { get => GetValue(ReferenceTableReadProperty) as IDDRead; set => SetValue(ReferenceTableReadProperty, value); }
        /// <summary>
        /// HideZeroValue, MaxLength and RangePosition have no explicit default, so they start as
        /// false, 0 and 0.
        /// </summary>
        public static readonly DependencyProperty HideZeroValueProperty = DependencyProperty.Register("HideZeroValue", typeof(bool), typeof(BaseCaptionTextBoxView));
        public bool HideZeroValue { get => (bool)GetValue(HideZeroValueProperty); set => SetValue(HideZeroValueProperty, value); }
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(BaseCaptionTextBoxView));
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public static readonly DependencyProperty RangePositionProperty = DependencyProperty.Register("RangePosition", typeof(int), typeof(BaseCaptionTextBoxView));
        public int RangePosition { get => (int)GetValue(RangePositionProperty); set => SetValue(RangePositionProperty, value); }
        public static readonly DependencyProperty InputMaskProperty = DependencyProperty.Register("InputMask", typeof(string), typeof(BaseCaptionTextBoxView));
        public string InputMask { get => GetValue(InputMaskProperty) as string; set => SetValue(InputMaskProperty, value); }
        /// <summary>
        /// Defaults to -1 rather than 0, so an unset value can be told apart from an explicit zero.
        /// </summary>
        public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register("DecimalPlaces", typeof(int), typeof(BaseCaptionTextBoxView), new PropertyMetadata(-1));
        public int DecimalPlaces { get => (int)GetValue(DecimalPlacesProperty); set => SetValue(DecimalPlacesProperty, value); }
        /// <summary>
        /// Defaults to '_'. The value is copied into the mask behavior only when that behavior is
        /// created, so a later change does not reach a behavior that already exists.
        /// </summary>
        public static readonly DependencyProperty PromptCharProperty = DependencyProperty.Register("PromptChar", typeof(char), typeof(BaseCaptionTextBoxView), new PropertyMetadata('_'));
        public char PromptChar { get => (char)GetValue(PromptCharProperty); set => SetValue(PromptCharProperty, value); }
        /// <summary>
        /// Defaults to true, so a bound Text gets a validation rule unless this is set to false
        /// before the view loads.
        /// </summary>
        public static readonly DependencyProperty IsValidationEnabledProperty = DependencyProperty.Register("IsValidationEnabled", typeof(bool), typeof(BaseCaptionTextBoxView), new PropertyMetadata(true));
        public bool IsValidationEnabled { get => (bool)GetValue(IsValidationEnabledProperty); set => SetValue(IsValidationEnabledProperty, value); }
        /// <summary>
        /// Raised from TextChangedEvent whenever the inner text box's text changes; it bubbles, so
        /// one ancestor can listen for edits in any of its child views.
        /// </summary>
        public static readonly RoutedEvent TextChangedProperty = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedEvent), typeof(BaseCaptionTextBoxView));
        public event RoutedEventHandler TextChanged { add { AddHandler(TextChangedProperty, value); } remove { RemoveHandler(TextChangedProperty, value); } }
        public static readonly DependencyProperty IsLastProperty = DependencyProperty.Register("IsLast", typeof(bool), typeof(BaseCaptionTextBoxView), new PropertyMetadata(false));
        public bool IsLast { get => (bool)GetValue(IsLastProperty); set => SetValue(IsLastProperty, value); }
        public static readonly DependencyProperty DialogActionProperty = DependencyProperty.Register("DialogAction", typeof(string), typeof(BaseCaptionTextBoxView));
        public string DialogAction { get => GetValue(DialogActionProperty) as string; set => SetValue(DialogActionProperty, value); }
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(BaseCaptionTextBoxView));
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public static readonly DependencyProperty SelectedValueParameterIndexProperty = DependencyProperty.Register("SelectedValueParameterIndex", typeof(int), typeof(BaseCaptionTextBoxView));
        public int SelectedValueParameterIndex { get => (int)GetValue(SelectedValueParameterIndexProperty); set => SetValue(SelectedValueParameterIndexProperty, value); }
        /// <summary>
        /// Only registers the Loaded handler; the template part and the Text binding are looked up
        /// later, when the view is loaded.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Loaded can be raised again after the view is removed from and re-added to the tree,
            // so every step below is written to be repeatable without stacking duplicates.
            Loaded += (sender, args) =>
            {
                // Captures the current Text before any password handling so it can seed
                // PasswordText further down.
                string text = (string)GetValue(TextProperty);
                // Proceeds only when BindingService.GetBinding yields a Binding that is not the
                // one already validated; if Text has no such Binding, no rule is added.
                if (GetValue(IsValidationEnabledProperty) is bool && (bool)GetValue(IsValidationEnabledProperty) && BindingService.GetBinding(this, TextProperty) is Binding bind && !ReferenceEquals(bind, validatedBinding))
                {
                    BindingService.AddValidationRule(bind, DataType);
                    // Remembering the binding makes a later Loaded skip it, while a replaced
                    // binding gets its own rule.
                    validatedBinding = bind;
                }
                // Exact type comparison, so subclasses of CaptionTextBoxView skip this whole
                // block, including the handler hook, the mask and the password setup.
                if (GetType() == typeof(CaptionTextBoxView))
                {
                    // FindName searches this view's name scope; if no element named "TextBox" is a
                    // TextBox, nothing below runs.
                    if (FindName("TextBox") is TextBox tb)
                    {
                        // Removing before adding keeps exactly one subscription no matter how many
                        // times Loaded fires.
                        tb.TextChanged -= TextChangedEvent;
                        tb.TextChanged += TextChangedEvent;
                        string tmask = GetValue(InputMaskProperty) as string;
                        if (!string.IsNullOrWhiteSpace(tmask))
                        {
                            // Scans the behaviors attached to the view itself, not to the text
                            // box. A new mask is added only if no TextBoxInputMaskBehavior is
                            // present, so one already declared on the view is kept and repeated
                            // loads add no second one.
                            bool add = true;
                            BehaviorCollection behaviors = Interaction.GetBehaviors(this);
                            foreach (Behavior b in behaviors)
                            {
                                if (b is TextBoxInputMaskBehavior) { add = false; break; }
                            }
                            if (add)
                            {
                                var bhvr = new TextBoxInputMaskBehavior { InputMask = tmask, PromptChar = (char)GetValue(PromptCharProperty) };
                                behaviors.Add(bhvr);
                                // Initialize is called after Add, when the behavior is already in
                                // the view's behavior collection.
                                bhvr.Initialize();
                            }
                        }
                        // ControlType comes from the base class; only the Password code gets the
                        // extra binding and the text sync.
                        if ((ControlTypeCode)GetValue(ControlTypeProperty) == ControlTypeCode.Password)
                        {
                            BindingService.SetPasswortTextBinding((CaptionTextBoxView)this);
                            // A non-blank PasswordText takes precedence; otherwise PasswordText is
                            // overwritten with the Text captured at load. For example, Text "abc"
                            // with PasswordText "" leaves PasswordText "abc", while PasswordText
                            // "xyz" stays "xyz".
                            if (!string.IsNullOrWhiteSpace(((CaptionTextBoxView)this).PasswordText))
                            {
                                text = ((CaptionTextBoxView)this).PasswordText;
                            }
                            ((CaptionTextBoxView)this).PasswordText = text;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Holds the last Text binding that received a validation rule, compared by reference in
        /// the Loaded handler.
        /// </summary>
        private Binding validatedBinding;
        private void TextChangedEvent(object sender, TextChangedEventArgs e)
        {
            // Re-raises the inner box's change as this view's TextChanged. The original
            // TextChangedEventArgs, including its list of changes, is not passed on.
            RaiseEvent(new RoutedEventArgs(TextChangedProperty));
        }
    }
}
