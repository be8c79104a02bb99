/*
 * A Calendar built for a MentionDatePicker. On Loaded it hides day buttons outside the displayed
 * month, routes each day button's focus and key events to the picker, and removes the header
 * button's click handlers when a display range is set. Each display-date change asks the picker to
 * refresh WeekNumbers, whose setter raises PropertyChanged for bindings. The Loaded handlers
 * depend on the template parts PART_CalendarItem, PART_MonthView and PART_HeaderButton.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Automation.Peers;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Threading;

namespace dnView.Controls
{
    public class WeekNumbersCalendar : Calendar, INotifyPropertyChanged
    {
        private ObservableCollection<int> _weekNumbers;
        public MentionDatePicker MentionDatePicker { get; set; }

        static WeekNumbersCalendar()
        {
            // Points the default style key at this type, so the theme style for
            // WeekNumbersCalendar is applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WeekNumbersCalendar), new FrameworkPropertyMetadata(typeof(WeekNumbersCalendar)));
        }

        public WeekNumbersCalendar(DateTime displayDateStart, DateTime displayDateEnd, ObservableCollection<int> weekNumbers, MentionDatePicker mentionDatePicker)
        {
            this.DisplayDateStart = displayDateStart;
            this.DisplayDateEnd = displayDateEnd;
            this.WeekNumbers = weekNumbers;
            this.MentionDatePicker = mentionDatePicker;

            // The three handlers run on Loaded, after the template parts they look up are
            // available, in this order: collapse, wire handlers, restrict the header.
            this.Loaded += CollapseDisabledCalendarDayButtons;
            this.Loaded += AddDateSelectionHandlerToCalendarDayButtons;
            this.Loaded += DisableHeaderButtonOnDisplayRestriction;
            // Every change of the displayed month makes the picker recompute the week numbers for
            // this calendar.
            this.DisplayDateChanged += (s, e) =>
            {
                this.MentionDatePicker.UpdateCalendarWeekNumbers(this);
            };
        }

        public ObservableCollection<int> WeekNumbers
        {
            get { return _weekNumbers; }
            // Replacing the collection raises PropertyChanged; changes to items inside it surface
            // only through the collection's own events.
            set { _weekNumbers = value; OnPropertyChanged("WeekNumbers"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void CollapseDisabledCalendarDayButtons(object sender, EventArgs e)
        {
            Calendar currentCalendar = sender as Calendar;
            CalendarItem calendarItem = currentCalendar.Template.FindName("PART_CalendarItem", currentCalendar) as CalendarItem;
            Grid monthView = calendarItem.Template.FindName("PART_MonthView", calendarItem) as Grid;

            // ToList allows the button at index 14 to be read below as a template source.
            var calendarDayButtons = monthView.Children.OfType<CalendarDayButton>().ToList();

            int DisplayDateMonth = DisplayDate.Month;

            foreach (var calendarDayButton in calendarDayButtons)
            {
                // A button whose date lies in another month, or that has no DateTime context, is
                // drawn with no template and shifted up by 29 units.
                if (UiElementDataContextToDateTime(calendarDayButton)?.Month != DisplayDateMonth)
                {
                    calendarDayButton.Margin = new Thickness(0, -29, 0, 0);
                    calendarDayButton.Template = null;
                }
                else
                {
                    // In-month buttons take the template of the button at index 14, which restores
                    // a template removed on an earlier Loaded. This relies on that button
                    // belonging to the displayed month.
                    calendarDayButton.Template = calendarDayButtons[14].Template;
                    calendarDayButton.Margin = new Thickness(0, 0, 0, 0);
                    calendarDayButton.FontSize = this.FontSize;
                }
            }
        }

        private bool IsFirstSundayInMonthOfCalendar(UIElementCollection uiElements)
        {
            // Compares the months of the elements at index 13 and index 27; two missing dates also
            // compare equal.
            var chosenDay = UiElementDataContextToDateTime(uiElements[13])?.Month;
            var firstSundayCalendarMonth = UiElementDataContextToDateTime(uiElements[27])?.Month;

            return chosenDay == firstSundayCalendarMonth;
        }

        private DateTime? UiElementDataContextToDateTime(UIElement uiElement)
        {
            // Day buttons carry their date as DataContext; any other element yields null, which
            // never equals a month number.
            return (uiElement as CalendarDayButton)?.DataContext as DateTime?;
        }

        public void AddDateSelectionHandlerToCalendarDayButtons(object sender, EventArgs e)
        {
            Calendar currentCalendar = sender as Calendar;
            CalendarItem calendarItem = currentCalendar.Template.FindName("PART_CalendarItem", currentCalendar) as CalendarItem;
            Grid monthView = calendarItem.Template.FindName("PART_MonthView", calendarItem) as Grid;

            foreach (var calendarDayButton in monthView.Children.OfType<CalendarDayButton>())
            {
                // Focusing a day and pressing keys on it are both handled by the picker.
                calendarDayButton.GotFocus += this.MentionDatePicker.HandleSelectedDateChanged;
                calendarDayButton.PreviewKeyDown += this.MentionDatePicker.HandleEnterKeyPressedEvent;
            }
        }

        public void DisableHeaderButtonOnDisplayRestriction(object sender = null, EventArgs eventArgs = null)
        {
            // With neither DisplayDateStart nor DisplayDateEnd set, the header keeps its click
            // handling.
            if (!this.DisplayDateStart.HasValue && !this.DisplayDateEnd.HasValue)
            {
                return;
            }

            Calendar currentCalendar = sender as Calendar;
            CalendarItem calendarItem = currentCalendar.Template.FindName("PART_CalendarItem", currentCalendar) as CalendarItem;
            Button headerButton = calendarItem.Template.FindName("PART_HeaderButton", calendarItem) as Button;

            // Routed events offer no public way to list their subscribers, so the handlers are
            // read through reflection and each Click handler is removed.
            var handlers = this.GetRoutedEventHandlers(headerButton, ButtonBase.ClickEvent);

            if (handlers == null)
            {
                // A null result means the header has no handler store, so there is nothing to
                // remove.
                return;
            }

            foreach (var handler in handlers)
            {
                headerButton.Click -= (RoutedEventHandler)handler.Handler;
            }
        }

        private RoutedEventHandlerInfo[] GetRoutedEventHandlers(UIElement element, RoutedEvent routedEvent)
        {
            // EventHandlersStore is a non-public UIElement instance property; it is null when the
            // element has no handlers registered.
            var propertyInfo = typeof(UIElement).GetProperty("EventHandlersStore", BindingFlags.NonPublic | BindingFlags.Instance);
            var value = propertyInfo.GetValue(element, null);
            if (value == null)
            {
                return null;
            }

            // The store's GetRoutedEventHandlers is invoked through reflection and returns the
            // handler infos registered for the given routed event.
            var methodInfo = value.GetType().GetMethod("GetRoutedEventHandlers", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return (RoutedEventHandlerInfo[])methodInfo.Invoke(value, new object[] { routedEvent });
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);

            // Releases mouse capture left on the CalendarItem after a click, so later mouse input
            // goes to the element under the pointer.
            if (Mouse.Captured is CalendarItem)
            {
                Mouse.Capture(null);
            }

            return;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Returning null means the calendar provides no automation peer.
            return null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the name when it is omitted; the WeekNumbers setter passes
            // it explicitly.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
