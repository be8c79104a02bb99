/*
 * Wraps a date picker and turns the user's choices into four boolean flags: a date chosen, today
 * chosen, no date chosen, or a period chosen. A double-click on a calendar day sets one flag, and
 * a double-click on the element named periodSelectionButton sets another. The buttons named
 * "today" and "noDate" set the remaining two. On Loaded, if the DataContext is a
 * CalendarViewModel, each flag is bound two-way to the view model property of the same name. From
 * then on, setting a flag pushes the outcome to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using dnView.ViewModels.Dialogs;
using solvaFen.Models;

namespace dnView.Views.Dialogs
{
    public partial class CalendarDialog : UserControl
    {
        #region Public Properties and Methods

        /// <summary>
        /// The default CalendarModel is created once when the property is registered. It is
        /// therefore the same instance in every CalendarDialog that never sets Calendar.
        /// </summary>
        public static readonly DependencyProperty CalendarProperty =
            DependencyProperty.Register("Calendar", typeof(CalendarModel), typeof(CalendarDialog), new PropertyMetadata(new CalendarModel()));

        public CalendarModel Calendar
        {
            get => GetValue(CalendarProperty) as CalendarModel;
            set => SetValue(CalendarProperty, value);
        }

        public static readonly DependencyProperty DateIsSelectedProperty =
            DependencyProperty.Register("DateIsSelected", typeof(bool), typeof(CalendarDialog));

        public bool DateIsSelected
        {
            get => (bool)GetValue(DateIsSelectedProperty);
            set => SetValue(DateIsSelectedProperty, value);
        }

        public static readonly DependencyProperty TodayIsSelectedProperty =
            DependencyProperty.Register("TodayIsSelected", typeof(bool), typeof(CalendarDialog));

        public bool TodayIsSelected
        {
            get => (bool)GetValue(TodayIsSelectedProperty);
            set => SetValue(TodayIsSelectedProperty, value);
        }

        public static readonly DependencyProperty NoDateIsSelectedProperty =
            DependencyProperty.Register("NoDateIsSelected", typeof(bool), typeof(CalendarDialog));

        public bool NoDateIsSelected
        {
            get => (bool)GetValue(NoDateIsSelectedProperty);
            set => SetValue(NoDateIsSelectedProperty, value);
        }

        public static readonly DependencyProperty PeriodIsSelectedProperty =
            DependencyProperty.Register("PeriodIsSelected", typeof(bool), typeof(CalendarDialog));

        public bool PeriodIsSelected
        {
            get => (bool)GetValue(PeriodIsSelectedProperty);
            set => SetValue(PeriodIsSelectedProperty, value);
        }

        #endregion

        public CalendarDialog()
        {
            InitializeComponent();
        }

        private void MentionDatePicker_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click can start on an element inside the day button's template or one
            // template level deeper, so both TemplatedParent levels are checked for a
            // CalendarDayButton.
            if (e.OriginalSource is FrameworkElement originalSource &&
                (originalSource.TemplatedParent is CalendarDayButton ||
                 (originalSource.TemplatedParent as FrameworkElement)?.TemplatedParent is CalendarDayButton))
            {
                SetValue(DateIsSelectedProperty, true);
            }
            else if (e.OriginalSource is FrameworkElement originalPeriodSource && originalPeriodSource.Name == "periodSelectionButton")
            {
                // The period button is recognized only by its Name; renaming it in the template
                // makes this branch stop firing.
                SetValue(PeriodIsSelectedProperty, true);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Any other DataContext leaves the flags as local values that no view model sees.
            if (DataContext is CalendarViewModel)
            {
                // With a TwoWay binding in place, the later SetValue calls update the view model
                // property and keep the binding.
                this.SetBinding(DateIsSelectedProperty, new Binding("DateIsSelected") { Source = DataContext, Mode = BindingMode.TwoWay });
                this.SetBinding(TodayIsSelectedProperty, new Binding("TodayIsSelected") { Source = DataContext, Mode = BindingMode.TwoWay });
                this.SetBinding(NoDateIsSelectedProperty, new Binding("NoDateIsSelected") { Source = DataContext, Mode = BindingMode.TwoWay });
                this.SetBinding(PeriodIsSelectedProperty, new Binding("PeriodIsSelected") { Source = DataContext, Mode = BindingMode.TwoWay });
            }
        }

        private void MentionDatePicker_ShortSelectionClick(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is Button originalSource)
            {
                // Other button names fall through the switch and set nothing. This code only ever
                // sets these flags to true, never back to false.
                switch (originalSource.Name)
                {
                    case "today":
                        SetValue(TodayIsSelectedProperty, true);
                        break;

                    case "noDate":
                        SetValue(NoDateIsSelectedProperty, true);
                        break;
                }
            }
        }
    }
}
