/*
 * Shows a row of month calendars with ISO week numbers, lets the user page through them with
 * commands or arrow keys, and turns preset period commands into a selected date range. When the
 * control is initialized it builds the calendars and their week lists from
 * DisplayDateStart/DisplayDateEnd, or from CalendarAmount months around today. When it is loaded
 * it reads holidays, recentres the months on SelectedDate, pushes the selection into the matching
 * month, fades in and focuses the selected day. Paging with several calendars runs three steps in
 * order: clear holiday colours, call ChangeDateRange, re-apply the selection, because
 * ChangeDateRange nulls every calendar's SelectedDate. CalendarWeeks is index-aligned with
 * Calendars, one entry per month, and a single static DatePeriodSelectionService does all month,
 * week and period arithmetic for every instance.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex;
using dnView.EventArguments;
using dnView.Services;
using solvaFen;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using ToolTip = System.Windows.Controls.ToolTip;

namespace dnView.Controls
{

    /// <summary>
    /// The default style is looked up by this type, and the template may supply optional "today"
    /// and "noDate" buttons that are wired up in OnApplyTemplate.
    /// </summary>
    public class MentionDatePicker : Control
    {
        static MentionDatePicker()
        {
            // Tells WPF to resolve the control's default template from the theme style keyed by
            // this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionDatePicker), new FrameworkPropertyMetadata(typeof(MentionDatePicker)));
        }

        public MentionDatePicker()
        {
            DefaultStyleKey = typeof(MentionDatePicker);

            // Calendars must exist before bindings or templates use them, so they are created on
            // Initialized. Holidays and focus depend on a finished visual tree, so they wait for
            // Loaded.
            Initialized += MentionDatePicker_Initialized;
            Loaded += MentionDatePicker_Loaded;
            // Arrow-key moves are hooked on the tunnelling PreviewKeyDown so they run before the
            // inner calendars handle the same keys themselves.
            PreviewKeyDown += WrapArrowKeyDateSelection;
            // Enter is handled on the bubbling KeyDown, after child controls have had the chance
            // to handle it.
            KeyDown += HandleEnterKeyPressedEvent;
        }

        /// <summary>
        /// These hold the optional template buttons. Either stays null when the template lacks a
        /// part with that name.
        /// </summary>
        private Button _today;
        private Button _noDate;

        internal const string TodayButtonName = "today";
        internal const string NoDateButtonName = "noDate";
        internal const string PeriodSelectionTextBlockName = "periodSelectionButton";

        /// <summary>
        /// Offsets passed as IndexValueModel.Value: -1 selects the previous period, 0 the current
        /// one, 1 the next. The quarter, month and week handlers use the same numbers as literals.
        /// </summary>
        public const int DateCountLastValue = -1;
        public const int DateCountCurrentValue = 0;
        public const int DateCountNextValue = 1;

        /// <summary>
        /// Values of IndexValueModel.Index that choose which Set...Range method
        /// DateRangeCommandExecuted calls.
        /// </summary>
        public const int LastYearQuarterRangeIndex = 1;
        public const int CurrentYearQuarterRangeIndex = 2;
        public const int LastYearMonthRangeIndex = 3;
        public const int CurrentYearMonthRangeIndex = 4;
        public const int AdjacentYearRangeIndex = 5;
        public const int AdjacentQuarterRangeIndex = 6;
        public const int AdjacentMonthRangeIndex = 7;
        public const int AdjacentWeekRangeIndex = 8;
        public const int AdjacentDayRangeIndex = 9;
        public const int AdjacentThreeMonthsRangeIndex = 10;
        public const int AdjacentFourWeeksRangeIndex = 11;
        public const int AdjacentThirtyDaysRangeIndex = 12;
        public const int AdjacentSevenDaysRangeIndex = 13;
        public const int AdjacentTwelveMonthsRangeIndex = 14;

        /// <summary>
        /// Abbreviated month names formatted with the culture that is current when the type is
        /// initialized. Year 1 is used only because a DateTime needs one; the "MMM" format reads
        /// just the month.
        /// </summary>
        public static readonly string ShortJanuaryName = new DateTime(1, 1, 1).ToString("MMM");
        public static readonly string ShortFebruaryName = new DateTime(1, 2, 1).ToString("MMM");
        public static readonly string ShortMarchName = new DateTime(1, 3, 1).ToString("MMM");
        public static readonly string ShortAprilName = new DateTime(1, 4, 1).ToString("MMM");
        public static readonly string ShortMayName = new DateTime(1, 5, 1).ToString("MMM");
        public static readonly string ShortJuneName = new DateTime(1, 6, 1).ToString("MMM");
        public static readonly string ShortJulyName = new DateTime(1, 7, 1).ToString("MMM");
        public static readonly string ShortAugustName = new DateTime(1, 8, 1).ToString("MMM");
        public static readonly string ShortSeptemberName = new DateTime(1, 9, 1).ToString("MMM");
        public static readonly string ShortOctoberName = new DateTime(1, 10, 1).ToString("MMM");
        public static readonly string ShortNovemberName = new DateTime(1, 11, 1).ToString("MMM");
        public static readonly string ShortDecemberName = new DateTime(1, 12, 1).ToString("MMM");

        /// <summary>
        /// Day buttons that ChangeDateRange has painted as holidays. ResetForeground searches this
        /// list to restore their colour and remove their tooltip.
        /// </summary>
        private List<CalendarDayButton> listCalendarDays = new List<CalendarDayButton>();
        /// <summary>
        /// Holiday table loaded by ReadHolidays. While it is null, or its elOk flag is false, no
        /// holidays are highlighted.
        /// </summary>
        private DDretDataTable holidays;

        /// <summary>
        /// Static, so one instance serves every picker. It computes starts and ends of months,
        /// weeks, quarters and years and the preset period ranges.
        /// </summary>
        private static readonly DatePeriodSelectionService datePeriodSelection = new DatePeriodSelectionService();

        /// <summary>
        /// A new command object is built on every read. Its execute method takes an IndexValueModel
        /// and ignores anything else.
        /// </summary>
        public DelegateCommand DateRangeCommand => new DelegateCommand(new Action<object>(DateRangeCommandExecuted));

        private void DateRangeCommandExecuted(object parameter)
        {
            if (parameter is IndexValueModel indexValueModel)
            {
                // Value is converted to int for every kind of range. It means a quarter number, a
                // month number or a -1/0/1 offset, depending on Index.
                int passedValue = Convert.ToInt32(indexValueModel.Value);

                switch (indexValueModel.Index)
                {
                    case LastYearQuarterRangeIndex:
                        SetLastYearQuarterRange(passedValue);
                        break;
                    case CurrentYearQuarterRangeIndex:
                        SetCurrentYearQuarterRange(passedValue);
                        break;
                    case LastYearMonthRangeIndex:
                        SetLastYearMonthRange(passedValue);
                        break;
                    case CurrentYearMonthRangeIndex:
                        SetCurrentYearMonthRange(passedValue);
                        break;
                    case AdjacentYearRangeIndex:
                        SetAdjacentYearRange(passedValue);
                        break;
                    case AdjacentQuarterRangeIndex:
                        SetAdjacentQuarterRange(passedValue);
                        break;
                    case AdjacentMonthRangeIndex:
                        SetAdjacentMonthRange(passedValue);
                        break;
                    case AdjacentWeekRangeIndex:
                        SetAdjacentWeekRange(passedValue);
                        break;
                    case AdjacentDayRangeIndex:
                        SetAdjacentDayRange(passedValue);
                        break;
                    case AdjacentTwelveMonthsRangeIndex:
                        SetAdjacentTwelveMonthsRange(passedValue);
                        break;
                    case AdjacentThreeMonthsRangeIndex:
                        SetAdjacentThreeMonthsRange(passedValue);
                        break;
                    case AdjacentFourWeeksRangeIndex:
                        SetAdjacentFourWeeksRange(passedValue);
                        break;
                    case AdjacentThirtyDaysRangeIndex:
                        SetAdjacentThirtyDaysRange(passedValue);
                        break;
                    case AdjacentSevenDaysRangeIndex:
                        SetAdjacentSevenDayRange(passedValue);
                        break;
                    // An Index outside 1 to 14 leaves SelectedDateRange unchanged.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the optional template buttons. A click on either raises one bubbling
        /// ShortSelectionClick event whose source is the clicked button, so a handler tells them
        /// apart by e.Source.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _today = (Button)GetTemplateChild(TodayButtonName);
            _noDate = (Button)GetTemplateChild(NoDateButtonName);

            if (_today != null)
            {
                _today.Click += (sender, e) => RaiseEvent(new RoutedEventArgs(ShortSelectionClickEvent, _today));
            }
            if (_noDate != null)
            {
                _noDate.Click += (sender, e) => RaiseEvent(new RoutedEventArgs(ShortSelectionClickEvent, _noDate));
            }

            base.OnApplyTemplate();
        }

        /// <summary>
        /// Week numbers for each displayed month, in the same order as Calendars. ChangeDateRange
        /// reads entry i for calendar i, so this list needs at least as many entries as there are
        /// calendars.
        /// </summary>
        public List<ObservableCollection<int>> CalendarWeeks { get; set; }

        #region Properties

        /// <summary>
        /// Number of months shown. The default is 9. It is read when the calendars are created and
        /// when the view is recentred, so changing it later does not rebuild the calendars.
        /// </summary>
        public int CalendarAmount
        {
            get { return (int)GetValue(CalendarAmountProperty); }
            set { SetValue(CalendarAmountProperty, value); }
        }

        public static readonly DependencyProperty CalendarAmountProperty = DependencyProperty.Register(
            "CalendarAmount", typeof(int), typeof(MentionDatePicker), new PropertyMetadata(9));

        public event RoutedEventHandler ShortSelectionClick
        {
            add { AddHandler(ShortSelectionClickEvent, value); }
            remove { RemoveHandler(ShortSelectionClickEvent, value); }
        }

        public static readonly RoutedEvent ShortSelectionClickEvent =
            EventManager.RegisterRoutedEvent("ShortSelectionClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(MentionDatePicker));

        /// <summary>
        /// Both events are raised only from the CLR setters of SelectedDate and SelectedDateRange.
        /// A value written straight through SetValue, for example by a binding, changes the
        /// property without raising them.
        /// </summary>
        public event EventHandler<SelectedDateChangedEventArgs> SelectedDateChanged;
        public event EventHandler<SelectedPeriodChangedEventArgs> SelectedPeriodChanged;

        public ObservableCollection<WeekNumbersCalendar> Calendars
        {
            get { return (ObservableCollection<WeekNumbersCalendar>)GetValue(CalendarsProperty); }
            set { SetValue(CalendarsProperty, value); }
        }

        public static readonly DependencyProperty CalendarsProperty = DependencyProperty.Register(
            "Calendars", typeof(ObservableCollection<WeekNumbersCalendar>), typeof(MentionDatePicker));

        /// <summary>
        /// Three lines of text, weekday, short date and "KW" with the ISO week, rebuilt whenever
        /// SelectedDate changes to a non-null value.
        /// </summary>
        public string SelectedDateInfo
        {
            get { return GetValue(SelectedDateInfoProperty).ToString(); }
            set { SetValue(SelectedDateInfoProperty, value); }
        }

        public static readonly DependencyProperty SelectedDateInfoProperty =
            DependencyProperty.Register("SelectedDateInfo", typeof(string), typeof(MentionDatePicker));

        public Visibility PeriodSelectionVisibility
        {
            get { return (Visibility)GetValue(PeriodSelectionVisibilityProperty); }
            set { SetValue(PeriodSelectionVisibilityProperty, value); }
        }

        public static readonly DependencyProperty PeriodSelectionVisibilityProperty = DependencyProperty.Register(
            "PeriodSelectionVisibility", typeof(Visibility), typeof(MentionDatePicker),
            new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// The getter strips the time of day, so comparisons against calendar bounds work on whole
        /// days. The stored value keeps whatever time was assigned.
        /// </summary>
        public DateTime? DisplayDateStart
        {
            get
            {
                DateTime? value = (DateTime?)GetValue(DisplayDateStartProperty);
                return value?.Date;
            }
            set { SetValue(DisplayDateStartProperty, value); }
        }

        public DateTime? DisplayDateEnd
        {
            get
            {
                DateTime? value = (DateTime?)GetValue(DisplayDateEndProperty);
                return value?.Date;
            }
            set { SetValue(DisplayDateEndProperty, value); }
        }

        public static readonly DependencyProperty DisplayDateStartProperty =
            DependencyProperty.Register("DisplayDateStart", typeof(DateTime?), typeof(MentionDatePicker),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DisplayDateEndProperty = DependencyProperty.Register(
            "DisplayDateEnd", typeof(DateTime?), typeof(MentionDatePicker), new PropertyMetadata(null));
        #endregion

        private static void SelectedDateProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A change to null leaves the old info text in place. Only a real date rebuilds it,
            // which also means UpdateSelectedDateInfo can safely read SelectedDate.Value.
            if (e.NewValue is DateTime)
            {
                (d as MentionDatePicker).UpdateSelectedDateInfo();
            }
        }

        #region SelectedDate/SelectedDateRange CLR wrappers
        public DateTime? SelectedDate
        {
            get { return GetValue(SelectedDateProperty) as DateTime?; }
            set
            {
                // The old value is captured before SetValue so the change event can report both
                // values. Assigning the same date again raises nothing.
                DateTime? currentValue = SelectedDate;
                SetValue(SelectedDateProperty, value);
                TryToInvokeSelectedDateChanged(currentValue, value);
            }
        }

        /// <summary>
        /// The default DateTime.Now is evaluated once, when the property is registered, and keeps
        /// its time of day. Every instance that never sets SelectedDate starts from that same
        /// moment.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate",
            typeof(DateTime?), typeof(MentionDatePicker), new PropertyMetadata(DateTime.Now, SelectedDateProperty_Changed));

        /// <summary>
        /// Written only by the period-range commands. The control itself never reads it back.
        /// </summary>
        public Range<DateTime> SelectedDateRange
        {
            get { return GetValue(SelectedDateRangeProperty) as Range<DateTime>; }
            set
            {
                Range<DateTime> currentValue = SelectedDateRange;
                SetValue(SelectedDateRangeProperty, value);
                TryToInvokeSelectedPeriodChanged(currentValue, value);
            }
        }

        public static readonly DependencyProperty SelectedDateRangeProperty = DependencyProperty.Register(
            "SelectedDateRange", typeof(Range<DateTime>), typeof(MentionDatePicker));
        #endregion

        /// <summary>
        /// Executed with the current SelectedDate, which may be null, when Enter is pressed
        /// anywhere inside the picker.
        /// </summary>
        public ICommand DateSelectedWithEnterCommand
        {
            get { return (ICommand)GetValue(DateSelectedWithEnterCommandProperty); }
            set { SetValue(DateSelectedWithEnterCommandProperty, value); }
        }

        public static readonly DependencyProperty DateSelectedWithEnterCommandProperty = DependencyProperty.Register(
            "DateSelectedWithEnterCommand", typeof(ICommand), typeof(MentionDatePicker));

        #region Description CLR wrappers

        public string TodayDescription { get; set; }

        public string NoDateDescription { get; set; }

        public string LastYearDescription { get; set; }

        public string CurrentYearDescription { get; set; }
        #endregion

        #region Command properties
        /// <summary>
        /// Both paging commands are rebuilt on each read and can always execute. Whether there is
        /// room to move is checked inside the execute methods, which then do nothing if the view is
        /// already at the limit.
        /// </summary>
        public DelegateCommand BackwardDatePicker => new DelegateCommand(BackwardDatePickerExecuted, CanBackwardDatePickerExecute);

        public DelegateCommand ForwardDatePicker => new DelegateCommand(ForwardDatePickerExecuted, CanForwardDatePickerExecute);
        #endregion

        #region SelectedDate/SelectedDateRange * raise changed events
        private void TryToInvokeSelectedDateChanged(DateTime? selectedDate, DateTime? newSelectedDate)
        {
            // Nullable comparison, so a change from null to a date or from a date to null counts
            // as a change. Two equal dates do not.
            if (selectedDate != newSelectedDate)
            {
                SelectedDateChangedEventArgs args = new SelectedDateChangedEventArgs(selectedDate, newSelectedDate);
                SelectedDateChanged?.Invoke(this, args);
            }
        }

        private void TryToInvokeSelectedPeriodChanged(Range<DateTime> selectedPeriod, Range<DateTime> newSelectedPeriod)
        {
            if (selectedPeriod != newSelectedPeriod)
            {
                SelectedPeriodChangedEventArgs args = new SelectedPeriodChangedEventArgs(selectedPeriod, newSelectedPeriod);
                SelectedPeriodChanged?.Invoke(this, args);
            }
        }

        #endregion

        /// <summary>
        /// Passes each calendar as the sender with null event args, the same call shape as an event
        /// handler.
        /// </summary>
        private void CollapseDisabledCalendarDayButtons()
        {
            if (Calendars?.Count > 0)
            {
                foreach (var weekNumberCalendar in Calendars)
                {
                    weekNumberCalendar.CollapseDisabledCalendarDayButtons(weekNumberCalendar, null);
                }
            }
        }

        /// <summary>
        /// Builds one list of ISO week numbers for every month touched by start to end, starting
        /// from start's month even when start is mid-month. Around a year change the week numbers
        /// wrap, and two special cases keep them in display order. Example for December 2024: the
        /// 1st falls in week 48, but the 31st is in week 1 of 2025. The end week is then taken from
        /// seven days earlier, week 52, giving 48 to 52 followed by 1.
        /// </summary>
        public static List<ObservableCollection<int>> GetCalendarWeeks(DateTime start, DateTime end)
        {
            if (start > end)
            {
                throw new ArgumentException("Start date can't be greater than end date.");
            }

            DateTime monthStart = datePeriodSelection.GetStartOfMonth(start);
            DateTime monthEnd = datePeriodSelection.GetEndOfMonth(monthStart);

            var retVal = new List<ObservableCollection<int>>();
            while (monthStart <= end)
            {
                // Week of the first and the last day of the month being processed.
                int displayStart = GetIso8601WeekOfYear(monthStart);
                int displayEnd = GetIso8601WeekOfYear(monthEnd);

                ObservableCollection<int> calendarWeeks = new ObservableCollection<int>();

                bool restValue = false;
                // December case: the month ends in week 1 of the next year, so the loop runs up to
                // the previous week and the 1 is appended after it.
                if (displayStart > displayEnd && displayEnd == 1)
                {
                    restValue = true;
                    displayEnd = GetIso8601WeekOfYear(monthEnd.AddDays(-7));
                }

                // January case: the first days still belong to the last week of the previous year.
                // For January 2021 this gives 53, then 1 to 4.
                if (displayStart > displayEnd && displayEnd > 1)
                {
                    calendarWeeks.Add(displayStart);
                    displayStart = 1;
                }

                for (int i = displayStart; i <= displayEnd; i++)
                {
                    calendarWeeks.Add(i);
                }
                if (restValue)
                {
                    calendarWeeks.Add(1);
                    restValue = false;
                }

                retVal.Add(calendarWeeks);

                // Each step moves to the first day of the next month. The loop stops once that day
                // is past end, so every month that overlaps the range gets exactly one entry.
                monthStart = datePeriodSelection.GetStartOfMonth(monthStart.AddMonths(1));
                monthEnd = datePeriodSelection.GetEndOfMonth(monthStart);
            }

            return retVal;
        }

        public static int GetIso8601WeekOfYear(DateTime time)
        {
            // Works for every date and is also culture independent.

            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            // Monday to Wednesday are moved forward to Thursday to Saturday of the same ISO week,
            // which always lies in the year the ISO week belongs to. Without the shift the
            // framework call reports late-December days such as Tuesday 31 December 2024 as week
            // 53. With it, the date becomes Friday 3 January 2025 and the result is week 1.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek,
                DayOfWeek.Monday);
        }

        /// <summary>
        /// Repositions every calendar on consecutive months starting at startDate. Only the first
        /// calendar can start mid-month; each later one starts on the 1st. endDate only affects the
        /// week lists. Each calendar's SelectedDate is cleared here, so callers must re-apply the
        /// selection afterwards.
        /// </summary>
        public void ChangeDateRange(DateTime startDate, DateTime endDate)
        {
            CalendarWeeks = GetCalendarWeeks(startDate, endDate);
            
            for (int i = 0; i < Calendars.Count; i++)
            {
                WeekNumbersCalendar calendar = Calendars[i];

                calendar.DisplayDateStart = startDate;

                // The calendar covers the rest of its month. The end is clipped to the picker's
                // DisplayDateEnd. When that bound is null the comparison is false and nothing is
                // clipped.
                DateTime calendarEnd = datePeriodSelection.GetEndOfMonth(startDate);
                if (calendarEnd > DisplayDateEnd)
                {
                    calendarEnd = DisplayDateEnd.Value;
                }
                calendar.DisplayDateEnd = calendarEnd;

                calendar.SelectedDate = null;

                // The old week numbers are removed before the new month's numbers are added, so
                // the week column always matches the month being shown.
                calendar.WeekNumbers.Clear();

                calendar.CollapseDisabledCalendarDayButtons(calendar, null);

                for (int j = 0; j < CalendarWeeks[i].Count; j++)
                {
                    calendar.WeekNumbers.Add(CalendarWeeks[i][j]);
                }

                if (holidays != null && holidays.elOk)
                {
                    // Each displayed day is checked against every holiday row. A match needs exact
                    // DateTime equality with the row's date column. The matching button gets red
                    // day text and the trimmed holiday name as its tooltip, and is remembered in
                    // listCalendarDays so it can be reset later.
                    for (DateTime date = (DateTime)calendar.DisplayDateStart; date < calendar.DisplayDateEnd; date = date.AddDays(1))
                    {
                        foreach (var r in holidays.fGetDataTable().AsEnumerable())
                        {
                            if (date == r.Field<DateTime>("fdatumV"))
                            {
                                CalendarDayButton cdb = GetCalendarDayButton(date);
                                listCalendarDays.Add(cdb);

                                ControlService.GetVisualChild<TextBlock>(cdb).Foreground = Brushes.Red;

                                ToolTip t = new ToolTip();
                                t.Content = r.Field<string>("fname").Trim();
                                cdb.ToolTip = t;
                            }
                        }                        
                    }
                }

                // Moves to the first day of the next month for the next calendar, keeping the
                // calendars contiguous.
                startDate = datePeriodSelection.GetStartOfMonth(startDate.AddMonths(1));
            }
        }

        private void ReadHolidays()
        {
            // The holiday reader is only created once Global.IsStartUpFinished is set. Before
            // that, holidays stays null and no days are highlighted.
            if (Global.IsStartUpFinished)
            {
                IFeiertag dbFeiertag = DDFactoryRead.CreateRead("FEIERTAG", "", "") as IFeiertag;
                holidays = dbFeiertag.GetFeiertage();
            }
        }

        /// <summary>
        /// Has to run before ChangeDateRange: it walks the days the calendars show at that moment,
        /// that is the old months, and turns any remembered holiday button back to black without a
        /// tooltip.
        /// </summary>
        private void ResetForeground(DateTime startDate, DateTime endDate)
        {
            for (int i = 0; i < Calendars.Count; i++)
            {
                WeekNumbersCalendar calendar = Calendars[i];

                for (DateTime date = (DateTime)calendar.DisplayDateStart; date < calendar.DisplayDateEnd; date = date.AddDays(1))
                {
                    foreach (var cdb in listCalendarDays)
                    {
                        if (GetCalendarDayButton(date) == cdb)
                        {
                            ControlService.GetVisualChild<TextBlock>(cdb).Foreground = Brushes.Black;
                            cdb.ToolTip = null;
                            break;
                        }
                    }                    
                }

                startDate = datePeriodSelection.GetStartOfMonth(startDate.AddMonths(1));
            }
        }

        /// <summary>
        /// Used only when there is a single calendar in Month view. It moves DisplayDate rather
        /// than the display bounds and rebuilds the week numbers for the new month.
        /// </summary>
        private void ForwardSingleCalendarDateRange()
        {
            WeekNumbersCalendar singleCalendar = Calendars.First();
            singleCalendar.DisplayDate = singleCalendar.DisplayDate.AddMonths(1);

            Range<DateTime> monthRange = datePeriodSelection.GetMonthRange(singleCalendar.DisplayDate);
            singleCalendar.WeekNumbers = GetCalendarWeeks(monthRange.Minimum, monthRange.Maximum).First();

            singleCalendar.CollapseDisabledCalendarDayButtons(singleCalendar, null);
        }

        private void BackwardSingleCalendarDateRange()
        {
            WeekNumbersCalendar singleCalendar = Calendars.First();
            singleCalendar.DisplayDate = singleCalendar.DisplayDate.AddMonths(-1);

            Range<DateTime> monthRange = datePeriodSelection.GetMonthRange(singleCalendar.DisplayDate);
            singleCalendar.WeekNumbers = GetCalendarWeeks(monthRange.Minimum, monthRange.Maximum).First();

            singleCalendar.CollapseDisabledCalendarDayButtons(singleCalendar, null);
        }

        /// <summary>
        /// Called with the clicked day button. Its DataContext holds the day's date, which becomes
        /// SelectedDate. Calendars whose own selection lies in a different month are cleared, so
        /// the selection shows in only one month.
        /// </summary>
        internal void HandleSelectedDateChanged(object sender, RoutedEventArgs e)
        {
            if(sender is CalendarDayButton calendarDayButton)
            {
                SelectedDate = (DateTime)calendarDayButton.DataContext;

                foreach (var calendar in Calendars)
                {
                    if (calendar.SelectedDate?.Month != ((DateTime)calendarDayButton.DataContext).Month)
                    {
                        calendar.SelectedDate = null;
                    }
                }
            }
        }

        internal void HandleEnterKeyPressedEvent(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                // Marking the key handled stops Enter from also reaching other handlers further up
                // the tree.
                e.Handled = true;

                DateSelectedWithEnterCommand?.Execute(SelectedDate);
            }
        }

        private void FocusSelectedDateDay()
        {
            if (SelectedDate.HasValue)
            {
                // Deferred to ContextIdle so that layout and the calendars' templates have caught
                // up with any paging before the day button is looked up. An immediate lookup could
                // find buttons of the old month.
                Dispatcher.BeginInvoke(() =>
                    {
                        var day = GetCalendarDayButton(SelectedDate);

                        if (day != null)
                        {
                            Keyboard.Focus(day);
                            day.Focus();
                        }
                    }, DispatcherPriority.ContextIdle);
            }
        }

        private CalendarDayButton GetCalendarDayButton(DateTime? date)
        {
            // Picks the calendar whose DisplayDateStart has the same year and month as date. It
            // returns null when that month is not displayed.
            var relatedCalendar = Calendars.FirstOrDefault(x => IsYearSame(x.DisplayDateStart, date) &&
                 x.DisplayDateStart.Value.Month == date.Value.Month);

            if (relatedCalendar != null)
            {
                // Digs through the calendar's template parts to reach the month grid of day
                // buttons.
                var calandarItem = relatedCalendar.Template.FindName("PART_CalendarItem", relatedCalendar) as CalendarItem;
                var presenter = calandarItem.Template.FindName("PART_MonthView", calandarItem) as Grid;
                // Only visible buttons count, so a hidden button carrying the same day number is
                // skipped. A button without content maps to -1, which never matches a day.
                var day = presenter.Children.OfType<CalendarDayButton>().
                    FirstOrDefault(x => x.IsVisible == true && int.Parse(x.Content?.ToString() ?? "-1") == date.Value.Day);

                return day;
            }

            return null;
        }

        private bool IsYearSame(DateTime? t1, DateTime? t2)
        {
            // A missing date on either side counts as a different year.
            if (t1 == null || t2 == null)
            {
                return false;
            }

            return t1.Value.Year == t2.Value.Year;
        }

        #region CanExecute/Execute methods
        public bool CanBackwardDatePickerExecute(object parameter)
        {
            return true;
        }

        public void BackwardDatePickerExecuted(object parameter)
        {
            // A single calendar in Month view pages through its DisplayDate. In Year or Decade
            // view the command only refocuses the selected day.
            if (Calendars.Count == 1)
            {
                //First, check if calendar is in Month view mode
                if (Calendars.First().DisplayMode == CalendarMode.Month)
                {
                    BackwardSingleCalendarDateRange();
                }
            }
            else
            {
                // The view moves back only while the first calendar has not yet reached
                // DisplayDateStart. When DisplayDateStart is null the test is always true, so
                // paging back is unlimited.
                DateTime newStartDate = (DateTime)Calendars.First().DisplayDateStart;

                //Is the first calendar not yet at the start of the range?
                if (newStartDate != DisplayDateStart)
                {
                    // Calculate the StartDate and EndDate of the DatePicker.
                    DateTime startDate = datePeriodSelection.GetStartOfMonth(newStartDate.AddMonths(-1));
                    // Every month shifts back by one. Example: calendars showing March to November
                    // become February to October. The start is clamped to DisplayDateStart, so a
                    // mid-month lower bound is never passed.
                    DateTime endDate = datePeriodSelection.GetEndOfMonth(((DateTime)Calendars.Last().DisplayDateEnd).AddMonths(-1));

                    if (DisplayDateStart != null && startDate < DisplayDateStart)
                    {
                        startDate = (DateTime)DisplayDateStart;
                    }

                    // Removes the highlight of the holidays from the old calendar.
                    ResetForeground(startDate, endDate);

                    // Repaints months, week numbers and holidays for the shifted range. The next
                    // call restores the selection that this one cleared.
                    ChangeDateRange(startDate, endDate);

                    UpdateDisplaySelectedDate();
                }
            }

            // Runs on every path, so the keyboard focus returns to the selected day after paging.
            FocusSelectedDateDay();
        }

        public bool CanForwardDatePickerExecute(object parameter)
        {
            return true;
        }

        public void ForwardDatePickerExecuted(object parameter)
        {
            if (Calendars.Count == 1)
            {
                //First, check if calendar is in Month view mode
                if (Calendars.First().DisplayMode == CalendarMode.Month)
                {
                    ForwardSingleCalendarDateRange();
                }
            }
            else
            {
                // Mirror of the backward case: paging forward stops once the last calendar ends on
                // DisplayDateEnd, and is unlimited when that bound is null.
                DateTime newEndDate = (DateTime)Calendars.Last().DisplayDateEnd;

                //Is the last calendar not yet at the end of the range?
                if (newEndDate != DisplayDateEnd)
                {
                    // The first calendar moves to the first day of the next month. The end moves
                    // to the end of the month after the current last one and is clamped to
                    // DisplayDateEnd.
                    DateTime startDate = datePeriodSelection.GetStartOfMonth(((DateTime)Calendars.First().DisplayDateStart).AddMonths(1));

                    // Calculate the StartDate and EndDate of the DatePicker.
                    DateTime endDate = datePeriodSelection.GetEndOfMonth(newEndDate.AddMonths(1));

                    if (DisplayDateEnd != null && endDate > DisplayDateEnd)
                    {
                        endDate = (DateTime)DisplayDateEnd;
                    }

                    // Removes the highlight of the holidays from the old calendar.
                    ResetForeground(startDate, endDate);

                    // Same order as paging back: holiday colours were cleared for the old months
                    // first, and the selection is re-applied afterwards.
                    ChangeDateRange(startDate, endDate);

                    UpdateDisplaySelectedDate();
                }
            }

            FocusSelectedDateDay();
        }
        #endregion

        #region period ranges
        private void SetLastYearQuarterRange(int quarterNumber)
        {
            // The quarter number is passed through as given, together with the year before the
            // current one.
            SelectedDateRange = datePeriodSelection.GetQuarterRange(DateTime.Now.AddYears(-1).Year, quarterNumber);
        }

        private void SetCurrentYearQuarterRange(int quarterNumber)
        {
            SelectedDateRange = datePeriodSelection.GetQuarterRange(DateTime.Now.Year, quarterNumber);
        }

        private void SetLastYearMonthRange(int monthNumber)
        {
            // Month number from 1 to 12 as given, together with the year before the current one.
            SelectedDateRange = datePeriodSelection.GetMonthRange(DateTime.Now.AddYears(-1).Year, monthNumber);
        }

        private void SetCurrentYearMonthRange(int monthNumber)
        {
            SelectedDateRange = datePeriodSelection.GetMonthRange(DateTime.Now.Year, monthNumber);
        }

        /// <summary>
        /// Unlike the other adjacent ranges, any year offset works here. For example, -2 selects
        /// the year two years back, and 0 selects the current year.
        /// </summary>
        private void SetAdjacentYearRange(int yearCount)
        {
            if (yearCount == 0)
            {
                SelectedDateRange = datePeriodSelection.GetYearRange(DateTime.Now);
            }
            else
            {
                SelectedDateRange = datePeriodSelection.GetYearRange(DateTime.Now.AddYears(yearCount));
            }
        }

        private void SetAdjacentQuarterRange(int quarterCount)
        {
            // Only -1, 0 and 1 are handled. Any other offset leaves SelectedDateRange unchanged,
            // and the same holds for the month, week and day handlers below.
            switch (quarterCount)
            {
                case -1:
                    SelectedDateRange = datePeriodSelection.GetLastQuarterRange();
                    break;
                case 0:
                    SelectedDateRange = datePeriodSelection.GetQuarterRange(DateTime.Now);
                    break;
                case 1:
                    SelectedDateRange = datePeriodSelection.GetNextQuarterRange();
                    break;
            }
        }

        private void SetAdjacentMonthRange(int monthCount)
        {
            switch (monthCount)
            {
                case -1:
                    SelectedDateRange = datePeriodSelection.GetLastMonthRange();
                    break;
                case 0:
                    SelectedDateRange = datePeriodSelection.GetMonthRange(DateTime.Now);
                    break;
                case 1:
                    SelectedDateRange = datePeriodSelection.GetNextMonthRange();
                    break;
            }
        }

        private void SetAdjacentWeekRange(int weekCount)
        {
            switch (weekCount)
            {
                case -1:
                    SelectedDateRange = datePeriodSelection.GetLastWeekRange();
                    break;
                case 0:
                    SelectedDateRange = datePeriodSelection.GetWeekRange(DateTime.Now);
                    break;
                case 1:
                    SelectedDateRange = datePeriodSelection.GetNextWeekRange();
                    break;
            }
        }

        private void SetAdjacentDayRange(int dayCount)
        {
            switch (dayCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetDayRange(datePeriodSelection.GetLastDay());

                    break;
                case DateCountCurrentValue:
                    SelectedDateRange = datePeriodSelection.GetDayRange(DateTime.Now);

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetDayRange(datePeriodSelection.GetNextDay());

                    break;
            }
        }

        private void SetAdjacentTwelveMonthsRange(int twelveMonthsCount)
        {
            // There is no case for 0, so asking for the "current" twelve months leaves the range
            // unchanged. The same holds for the three-month, four-week, thirty-day and seven-day
            // handlers.
            switch (twelveMonthsCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetLastTwelveMonthsRange();

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetNextTwelveMonthsRange();
  
                    break;
            }
        }

        private void SetAdjacentThreeMonthsRange(int threeMonthsCount)
        {
            switch (threeMonthsCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetLastThreeMonths();

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetNextThreeMonths();

                    break;
            }
        }

        private void SetAdjacentFourWeeksRange(int fourWeeksCount)
        {
            switch (fourWeeksCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetLastFourWeeksRange();

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetNextFourWeeksRange();

                    break;
            }
        }

        private void SetAdjacentThirtyDaysRange(int thirtyDaysCount)
        {
            switch (thirtyDaysCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetLastThirtyDaysRange();

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetNextThirtyDaysRange();

                    break;
            }
        }

        private void SetAdjacentSevenDayRange(int sevenDaysCount)
        {
            switch (sevenDaysCount)
            {
                case DateCountLastValue:
                    SelectedDateRange = datePeriodSelection.GetLastSevenDaysRange();

                    break;
                case DateCountNextValue:
                    SelectedDateRange = datePeriodSelection.GetNextSevenDaysRange();

                    break;
            }
        }
        #endregion

        /// <summary>
        /// Returning null means no automation peer is created for this control.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer() => null;

        #region calendars
        /// <summary>
        /// Order matters: the bounds are validated first, then the visible range is computed, then
        /// a fresh collection is assigned before InitializeCalendars fills it.
        /// </summary>
        private void CreateCalendars()
        {
            VerifyDisplayDateStartGreaterThanEnd();
            int amount = CalendarAmount;
            var visibleRangeStartDate = GetVisibleRangeStartDate(amount);
            var visibleRangeEndDate = GetVisibleRangeEndDate(amount, visibleRangeStartDate);

            Calendars = new ObservableCollection<WeekNumbersCalendar>();

            InitializeCalendars(visibleRangeStartDate, visibleRangeEndDate);
        }

        private DateTime GetVisibleRangeStartDate(int calendarAmount)
        {
            // An explicit DisplayDateStart wins, even mid-month. Without it the range starts on
            // the 1st of a month roughly half of CalendarAmount before today.
            return DisplayDateStart ?? CalculateVisibleStartDateForCalendars(calendarAmount);
        }

        private DateTime GetVisibleRangeEndDate(int calendarAmount, DateTime visibleRangeStartDate)
        {
            return DisplayDateEnd ?? CalculateVisibleEndDateForCalendars(calendarAmount, visibleRangeStartDate);
        }

        private void VerifyDisplayDateStartGreaterThanEnd()
        {
            // When either bound is null the lifted comparison is false and nothing is thrown.
            if (DisplayDateEnd < DisplayDateStart)
            {
                throw new ArgumentException("The end date cannot be smaller than the start date. Check the binding of the MentionDatePicker for DisplayDateStart and DisplayDateEnd.");
            }
        }

        private DateTime CalculateVisibleStartDateForCalendars(int calendarAmount)
        {
            // -calendarAmount / 2 truncates toward zero. With the default 9 it is -4, so in June
            // the first calendar shows February.
            return new DateTime(DateTime.Now.AddMonths(-calendarAmount / 2).Year,
                DateTime.Now.AddMonths(-calendarAmount / 2).Month, 1);
        }

        private DateTime CalculateVisibleEndDateForCalendars(int calendarAmount, DateTime visibleRangeStartDate)
        {
            // The start month counts as the first calendar, so the end lies CalendarAmount - 1
            // months later. With 9 from February this is October 31.
            calendarAmount--;
            return new DateTime(visibleRangeStartDate.AddMonths(calendarAmount).Year,
                visibleRangeStartDate.AddMonths(calendarAmount).Month,
                datePeriodSelection.GetEndOfMonth(visibleRangeStartDate.AddMonths(calendarAmount)).Day);
        }

        private void InitializeCalendars(DateTime visibleRangeStartDate, DateTime visibleRangeEndDate)
        {
            CalendarWeeks = GetCalendarWeeks(visibleRangeStartDate, visibleRangeEndDate);

            int calendarCount = 0;
            // Builds at most CalendarAmount calendars, even when the display bounds span more
            // months.
            while (visibleRangeStartDate <= visibleRangeEndDate && calendarCount < CalendarAmount)
            {
                // Each calendar runs from its start to the end of that month, or to the overall
                // end if that comes first.
                DateTime endOfCalendar = GetWeekNumbersCalendarEndDate(visibleRangeStartDate, visibleRangeEndDate);

                WeekNumbersCalendar weekCalendar = new WeekNumbersCalendar(visibleRangeStartDate, endOfCalendar, CalendarWeeks[calendarCount], this)
                {
                    SelectedDate = null
                };
                Calendars.Add(weekCalendar);

                calendarCount++;

                visibleRangeStartDate = datePeriodSelection.GetStartOfMonth(visibleRangeStartDate.AddMonths(1));
            }

            // A lone calendar with no explicit bounds has its date limits lifted, so
            // single-calendar paging through DisplayDate can go to any month.
            if (calendarCount == 1 && DisplayDateStart == null && DisplayDateEnd == null)
            {
                SingleCalendarRemoveDisplayDateRestriction();
            }
        }

        private void SingleCalendarRemoveDisplayDateRestriction()
        {
            System.Windows.Controls.Calendar singleCalendar = Calendars.First();
            singleCalendar.DisplayDateStart = null;
            singleCalendar.DisplayDateEnd = null;
        }

        private DateTime GetWeekNumbersCalendarEndDate(DateTime datePickerStartDate, DateTime datePickerEndDate)
        {
            // Adds the days remaining in the month, which gives the month's last day with the
            // start's time of day kept. Example: February 10, 2024 plus 19 days is February 29.
            DateTime calendarEndDate = datePickerStartDate.AddDays(DateTime.DaysInMonth(datePickerStartDate.Year, datePickerStartDate.Month) - datePickerStartDate.Day);

            return (datePickerEndDate <= calendarEndDate) ? datePickerEndDate : calendarEndDate;
        }
        #endregion

        private void UpdateDisplaySelectedDate()
        {
            foreach (WeekNumbersCalendar calendar in Calendars)
            {
                // A calendar gets the selection when its start month and the year of its
                // DisplayDate match the selected date. When SelectedDate is null, no month matches
                // and every calendar is cleared.
                if (calendar.DisplayDateStart?.Month == SelectedDate?.Month &&
                    calendar.DisplayDate.Year == SelectedDate?.Year)
                {
                    calendar.SelectedDate = SelectedDate;
                }
                else
                {
                    calendar.SelectedDate = null;
                }
            }
        }

        private void DisplaySelectedDateInCenterOfDatePicker()
        {
            if (SelectedDate == null)
            {
                return;
            }
            
            // Centres the view on the selected month. With 9 calendars it runs from 4 months
            // before to 4 months after the selected month.
            DateTime firstDayOfTheMonth = datePeriodSelection.GetStartOfMonth(SelectedDate.Value.AddMonths(CalculateMonthsToGoBack()));
            DateTime lastDayOfTheMonth = datePeriodSelection.GetEndOfMonth((SelectedDate.Value).AddMonths(CalendarAmount / 2));

            ChangeDateRange(firstDayOfTheMonth, lastDayOfTheMonth);
        }

        /// <summary>
        /// For an even count the window has one month fewer before the selected month than after
        /// it. With 8 this gives -3, so the view spans 3 months before to 4 after. With 9 it gives
        /// -4 on both sides.
        /// </summary>
        private int CalculateMonthsToGoBack()
        {
            int monthsToGoBack = CalendarAmount / 2;

            if (CalendarAmount % 2 == 0)
            {
                monthsToGoBack--;
            }

            return -monthsToGoBack;
        }

        private void WrapArrowKeyDateSelection(object sender, KeyEventArgs e)
        {
            // Without a selected date the arrow keys pass through unhandled.
            if (SelectedDate != null)
            {
                switch (e.Key)
                {
                    case Key.Left:
                        // Each move assigns the new date first, then pages the view by one step if
                        // the date left the visible months, then re-applies the selection, because
                        // paging clears it.
                        SelectedDate = SelectedDate.Value.AddDays(-1);
                        HandleSelectedDateOutOfDisplayRange();
                        UpdateDisplaySelectedDate();

                        e.Handled = true;
                        break;
                    case Key.Right:
                        SelectedDate = SelectedDate.Value.AddDays(1);
                        HandleSelectedDateOutOfDisplayRange();
                        UpdateDisplaySelectedDate();

                        e.Handled = true;
                        break;
                    case Key.Up:
                        SelectedDate = SelectedDate.Value.AddDays(-7);
                        HandleSelectedDateOutOfDisplayRange();
                        UpdateDisplaySelectedDate();

                        e.Handled = true;
                        break;
                    case Key.Down:
                        SelectedDate = SelectedDate.Value.AddDays(7);
                        HandleSelectedDateOutOfDisplayRange();
                        UpdateDisplaySelectedDate();

                        e.Handled = true;
                        break;
                    // Alt combinations arrive as Key.System with the real key in SystemKey.
                    // Alt+Left and Alt+Right move the selection by a whole month.
                    case Key.System:
                        if (InputService.IsAltKeyDownHolded() &&
                            ((e.Key == Key.System ? e.SystemKey : e.Key).In(Key.Left, Key.Right)))
                        {
                            Key key = e.Key == Key.System ? e.SystemKey : e.Key;
                            SelectedDate = SelectedDate.Value.AddMonths(key == Key.Left ? -1 : 1);
                            HandleSelectedDateOutOfDisplayRange();
                            UpdateDisplaySelectedDate();

                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Pages by at most one step per call. When no calendars exist, the lifted comparisons are
        /// false and nothing happens.
        /// </summary>
        private void HandleSelectedDateOutOfDisplayRange()
        {
            if (SelectedDate < Calendars.FirstOrDefault()?.DisplayDateStart)
            {
                BackwardDatePickerExecuted(null);
            }
            else if (SelectedDate > Calendars.LastOrDefault()?.DisplayDateEnd)
            {
                ForwardDatePickerExecuted(null);
            }
        }

        private void UpdateSelectedDateInfo()
        {
            // Example for a selected date in week 5: the weekday name in the current culture, then
            // the short date, then "KW 5", each on its own line.
            string info = SelectedDate.Value.ToString("dddd", CultureInfo.CurrentCulture)
                + Environment.NewLine
                + SelectedDate.Value.ToShortDateString()
                + Environment.NewLine
                + $"KW {GetIso8601WeekOfYear(SelectedDate.Value).ToString()}";

            SelectedDateInfo = info;

            // After a new date is set, the calendars are told to collapse their disabled day
            // buttons.
            CollapseDisabledCalendarDayButtons();
        }

        /// <summary>
        /// Recomputes the week column for whichever month the given calendar currently shows, using
        /// only the first month's list from GetCalendarWeeks.
        /// </summary>
        public void UpdateCalendarWeekNumbers(WeekNumbersCalendar weekNumbersCalendar)
        {
            var monthRange = datePeriodSelection.GetMonthRange(weekNumbersCalendar.DisplayDate);
            weekNumbersCalendar.WeekNumbers = GetCalendarWeeks(monthRange.Minimum, monthRange.Maximum).First();
        }

        private void MentionDatePicker_Initialized(object sender, EventArgs eventArguments)
        {
            CreateCalendars();
        }

        private void MentionDatePicker_Loaded(object sender, RoutedEventArgs eventArguments)
        {
            // Holidays are read before the view is recentred, because ChangeDateRange only paints
            // them when the table is already loaded.
            ReadHolidays();
            DisplaySelectedDateInCenterOfDatePicker();
            UpdateDisplaySelectedDate();
            // Fades the control in from transparent to opaque over the configured control fading
            // duration.
            BeginAnimation(OpacityProperty, new DoubleAnimation(0d, 1d, Config.ControlFadingDuration));
            FocusSelectedDateDay();
        }
    }
}
