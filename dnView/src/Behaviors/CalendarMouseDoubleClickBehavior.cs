namespace dnView.Behaviors
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Input;
  using dnView.Controls;
  using dnView.ViewModels.Dialogs;
  using dnView.Views.Dialogs;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Implements the behavior to choose a day in calendar.
  /// </summary>
  public class CalendarMouseDoubleClickBehavior : Behavior<MentionDatePicker>
  {
    protected override void OnAttached()
    {
      this.AssociatedObject.MouseDoubleClick += new MouseButtonEventHandler(this.AssociatedObjectMouseDoubleClick);
      base.OnAttached();
    }

    protected override void OnDetaching()
    {
      this.AssociatedObject.MouseDoubleClick -= new MouseButtonEventHandler(this.AssociatedObjectMouseDoubleClick);
      base.OnDetaching();
    }

    /// <summary>
    /// Handles the confirmation of chose date.
    /// </summary>
    /// <param name="sender">The sender object.</param>
    /// <param name="routedEventArgs">The event arguments of calender mouse double click.</param>
    private void AssociatedObjectMouseDoubleClick(object sender, MouseButtonEventArgs routedEventArgs)
    {
      CalendarViewModel viewModel = null;
      // The view model is found only when the picker sits directly inside a calendar dialog;
      // otherwise a double-click does nothing.
      if (sender is FrameworkElement frameworkElement && frameworkElement.Parent is CalendarDialog calendarDialog)
      {
        viewModel = calendarDialog.DataContext as CalendarViewModel;
      }

      // Check for double-clicking a day button in DatePicker popup/calendar.
      if (routedEventArgs.OriginalSource is FrameworkElement originalSource
        && originalSource.TemplatedParent is CalendarDayButton && viewModel != null)
      {
        // Sets the dialog result first and then lets the window close.
        viewModel.DialogResult = true;
        viewModel.Window.CanClose = true;
      }

      // Check for double-clicking a label, which is intended for the custom action of the date period selection.
      if (routedEventArgs.OriginalSource is TextBlock textBlock && textBlock.Name == "periodSelectionButton"
        && viewModel != null)
      {
        viewModel.DialogResult = true;
        viewModel.Window.CanClose = true;
      }
    }
  }
}
