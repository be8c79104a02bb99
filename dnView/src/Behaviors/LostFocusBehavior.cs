/*
 * When an editable TextBox loses focus, looks up its trimmed text through ReferenceTableRead and
 * shows the result as the Caption of the bound target view, while blank text clears the caption.
 * The lookup is skipped, leaving the caption unchanged, when the text equals the BackupText saved
 * at focus or the parent view has a validation error.
 */
namespace dnView.Behaviors
{
  using System;
  using System.Windows.Controls;
  using dnView.Views;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class for TextBoxes, which behavior with references.
  /// </summary>
  public class LostFocusBehavior : BaseTextBoxBehavior
  {
    protected override void OnAttached()
    {
      this.AssociatedObject.LostFocus += new System.Windows.RoutedEventHandler(this.AssociatedObject_LostFocus);
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      this.AssociatedObject.LostFocus -= new System.Windows.RoutedEventHandler(this.AssociatedObject_LostFocus);
      base.OnDetaching();
    }

    private void AssociatedObject_LostFocus(object sender, System.Windows.RoutedEventArgs e)
    {
      if (!this.AssociatedObject.IsReadOnly)
      {
        // Both a ReferenceTableRead value and a BaseCaptionView target must be set; otherwise
        // focus loss has no effect.
        if (this.GetValue(BaseTextBoxBehavior.ReferenceTableReadProperty) != null
          && this.GetValue(BaseTextBoxBehavior.TargetProperty) is BaseCaptionView baseCaptionView)
        {
          string value = (sender as TextBox).Text;
          if (string.IsNullOrWhiteSpace(value))
          {
            baseCaptionView.Caption = string.Empty;
            return;
          }
          else
          {
            value = value.Trim();
          }

          // Without a CaptionTextBoxView parent, viewModelText stays empty and the lookup always
          // runs.
          string viewModelText = string.Empty;
          bool doSearch = true;
          if (this.GetValue(BaseTextBoxBehavior.ParentProperty) is CaptionTextBoxView view)
          {
            viewModelText = view.Text;
            doSearch = view.BackupText != value && !Validation.GetHasError(view);
          }

          if (doSearch)
          {
            pelveRel.DDretString ddRetViewModel = ReferenceTableRead.fGetName(new object[] { value });
            // A lookup result equal to the view's own text clears the caption instead of repeating
            // it; for example, a view text of "A1" and a result of "A1" give an empty caption.
            if (string.Equals(viewModelText, ddRetViewModel.ecString, StringComparison.InvariantCulture))
            {
              baseCaptionView.Caption = string.Empty;
            }
            else
            {
              // A blank lookup result also clears the caption; otherwise the result's string
              // conversion is shown.
              baseCaptionView.Caption = string.IsNullOrWhiteSpace(ddRetViewModel.ecString) ? string.Empty : (string)ddRetViewModel;
            }
          }
        }
      }
    }
  }
}
