/*
 * Opens the calendar dialog for a date text box and writes the chosen date or period back into it.
 * When Target is a second BaseCaptionTextBoxView, the model offers period selection and the range
 * is split across both boxes. The dialog fills the model's flags, which choose the period branch,
 * the single-date branch or neither. Bindings are then pushed to their sources and focus returns
 * to the parent's text box.
 */
using System.Windows;

using dnView.Services;
using dnView.Views;

using solvaFen.Models;

namespace dnView.Actions
{
  public sealed class CalendarButtonClickAction : DialogButtonClickAction
  {
    protected override void Invoke(object parameter)
    {
      if (Parent is CaptionTextBoxView parent)
      {
        var model = new CalendarModel
        {
          HasPeriodSelection = Target is BaseCaptionTextBoxView
        };
        // The model's flags decide what was selected.
        DialogService.ShowCalendar(Parent, model);
        if (model.PeriodIsSelected)
        {
          if (model.SelectedDateRange == null)
          {
            parent.Text = null;

            if (Target is BaseCaptionTextBoxView target)
            {
              target.Text = null;
            }
          }
          else
          {
            string minimum = model.SelectedDateRange.Minimum.ToShortDateString();
            if (Target is BaseCaptionTextBoxView target)
            {
              string maximum = model.SelectedDateRange.Maximum.ToShortDateString();
              // The box with the lower or equal RangePosition gets the start date: parent 1 and
              // target 2 give the parent the minimum, while parent 2 and target 1 swap them.
              if (parent.RangePosition <= target.RangePosition)
              {
                parent.Text = minimum;
                target.Text = maximum;
              }
              else
              {
                parent.Text = maximum;
                target.Text = minimum;
              }
              // The parent's binding is pushed at the end for every branch, so only the target
              // needs an explicit push here.
              BindingService.UpdateSource(target, BaseCaptionTextBoxView.TextProperty);
              parent.InvokeSelectedPeriodChanged();
            }
            else
            {
              parent.Text = minimum;
            }
          }
        }
        else if (model.DateIsSelected)
        {
          if (model.SelectedDate.HasValue)
          {
            parent.Text = model.SelectedDate.Value.ToShortDateString();
            parent.InvokeSelectedDateChanged();
          }
          else
          {
            parent.Text = null;
          }
        }
        // This also runs when neither flag is set, pushing the unchanged text again.
        BindingService.UpdateSource(parent, BaseCaptionTextBoxView.TextProperty);
        InputService.SetFocus(parent.TextBox);
      }
    }
  }
}
