/*
 * Edits a number as text and keeps it in step with the nullable integer Aridnr, converting each
 * way through two converters. It also shows, in AdditionalText, the name that an "ael" reference
 * read returns for that number. On load, a binding placed on Text is moved onto Aridnr, so the
 * bound source holds the number while Text holds only what is shown or typed. Typed text is
 * resolved when focus leaves the box, and text set from code is resolved as it changes.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using pelveRel.DDFactory;
using dnView.Converters;
using dnView.Services;
using solvaFen.Models;

namespace dnView.Views
{
    public partial class CaptionTextBoxAelView : BaseCaptionTextBoxView
    {
        public static readonly DependencyProperty AridnrProperty = DependencyProperty.Register(nameof(Aridnr), typeof(int?), typeof(CaptionTextBoxAelView), new PropertyMetadata(AridnrProperty_Changed));
        private static void AridnrProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null Aridnr is shown as the converter's text for 0.
            var aridnr = e.NewValue ?? 0;
            (d as CaptionTextBoxAelView).SetValue(TextProperty, new AelAridAranummerConverter().Convert(aridnr, typeof(string), null, CultureInfo.CurrentCulture));
        }

        public int? Aridnr
        {
            get { return (int?)GetValue(AridnrProperty); }
            set { SetValue(AridnrProperty, value); }
        }

        public CaptionTextBoxAelView()
        {
            InitializeComponent();
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!(bool)GetValue(IsReadOnlyProperty))
                SetName();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var binding = BindingOperations.GetBinding(this, TextProperty);
            if (binding != null)
            {
                SetBinding(AridnrProperty, binding);

                // Text is read before ClearBinding, because clearing drops Text to its default. It
                // is then written back as a plain local value.
                var value = GetValue(TextProperty);
                BindingOperations.ClearBinding(this, TextProperty);
                SetValue(TextProperty, value);
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only changes made while the box lacks keyboard focus are resolved here, so typing
            // does not start a lookup on each keystroke.
            if (!(sender as TextBox).IsKeyboardFocusWithin)
                SetName();
        }

        private void SetName()
        {
            var value = GetValue(TextProperty) as string;
            // Blank, whitespace or "0" text clears the name and sets Aridnr to 0.
            if (string.IsNullOrWhiteSpace(value) || value == "0")
            {
                SetValue(AdditionalTextProperty, string.Empty);
                SetValue(AridnrProperty, 0);
            }
            else
            {
                SetValue(AridnrProperty, new AelAranummerAridConverter().Convert(value.Trim(), typeof(int), null, CultureInfo.CurrentCulture));
                // The reference read is created on first use and then kept in ReferenceTableRead.
                // A lookup whose elOk is false leaves the previous AdditionalText in place.
                if (ReferenceTableRead == null)
                    SetValue(ReferenceTableReadProperty, DDFactoryRead.CreateRead("ael", "", ""));
                var result = ReferenceTableRead.fGetName(GetValue(AridnrProperty));
                if (result.elOk)
                    SetValue(AdditionalTextProperty, result.ecString);
            }
        }

        public override void OnApplyTemplate()
        {
            InputControl = TextBox;
            base.OnApplyTemplate();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // The Return key is consumed here so it moves focus instead of reaching the box.
                InputService.MoveFocusToNextControl();
            }
            else if (InputService.IsAltKeyDownHolded() && (e.Key == Key.System ? e.SystemKey : e.Key) == Key.Down && ControlService.IsCaptionViewControlEnabled(this) && DialogButton.IsEnabled)
            {
                e.Handled = true;
                InputService.InvokeFakeClickOnButton(DialogButton);
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
