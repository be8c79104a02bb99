/*
 * Backs a modal, fixed-size date-selection dialog whose outcome is written into a CalendarModel.
 * Init sets up the window, creates the CalendarDialog content, adopts a CalendarModel passed as
 * parameter and wires DateSelectedCommand. Each of the four choice properties, once set to true,
 * records the choice on Calendar, sets DialogResult to true and lets the window close; setting one
 * to false only stores the flag. Esc closes with DialogResult false and leaves Calendar's flags
 * untouched. Because Calendar is replaced by the passed instance, the caller's own object carries
 * the selection.
 */
using dnView.Views.Dialogs;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Dialogs
{
    /// <summary>
    /// Das TwinView - Dialogfenster "Datum auswählen".
    /// Während der Laufzeit wird immer nur ein einzelner Kalender angezeigt.
    /// </summary>
    internal class CalendarViewModel : BaseViewModel
    {
        #region Constant Declaration

        /// <summary>
        /// Ein Name hilft bei der Identifizierung
        /// im Schema [Function].[CalendarViewModel].
        /// Wird ein anderes DataTemplate ausgewählt,
        /// so muss dieser Name in den XAML-Dateien geändert werden.
        /// </summary>
        public const string Name = "Calendar";

        #endregion

        #region Propertys

        /// <summary>
        /// Wird DateSelectedCommand ausgeführt, dann ist ein Datum ausgewählt worden.
        /// </summary>
        public DelegateCommand DateSelectedCommand { get; set; }

        /// <summary>
        /// Datum bitte angeben.
        /// </summary>
        public bool DateIsSelected
        {
            get => _dateIsSelected;
            // A true value keeps whatever SelectedDate already holds and only marks it as chosen;
            // false is stored without touching Calendar or the dialog result.
            set
            {
                _dateIsSelected = value;
                if (_dateIsSelected)
                {
                    Calendar.DateIsSelected = true;
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
        }

        /// <summary>
        /// Heutiges Datum auswählen.
        /// </summary>
        public bool TodayIsSelected
        {
            get => _todayIsSelected;
            set
            {
                _todayIsSelected = value;
                if (_todayIsSelected)
                {
                    // DateTime.Today is today's date at midnight, so the stored value carries no
                    // time of day, the same value Init uses as default.
                    Calendar.SelectedDate = System.DateTime.Today;
                    Calendar.DateIsSelected = true;
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
        }

        /// <summary>
        /// Kein Datum auswählen.
        /// </summary>
        public bool NoDateIsSelected
        {
            get => _noDateIsSelected;
            set
            {
                _noDateIsSelected = value;
                if (_noDateIsSelected)
                {
                    // Clearing SelectedDate still counts as a confirmed choice: DateIsSelected and
                    // DialogResult become true, which keeps it apart from Esc, where DialogResult
                    // is false.
                    Calendar.SelectedDate = null;
                    Calendar.DateIsSelected = true;
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
        }

        /// <summary>
        /// Eine Zeitspanne auswählen.
        /// </summary>
        public bool PeriodIsSelected
        {
            get => _periodIsSelected;
            set
            {
                _periodIsSelected = value;
                if (_periodIsSelected)
                {
                    // Only the period flag is set; SelectedDate and Calendar.DateIsSelected stay
                    // as they were.
                    Calendar.PeriodIsSelected = true;
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
        }

        /// <summary>
        /// Ein Objekt um den Kalender der View zu steuern.
        /// </summary>
        public CalendarModel Calendar { get; set; } = new CalendarModel();

        #endregion

        public override void Init(object parameter)
        {
            Window.Title = "Datum auswählen";
            Window.IsResizable = false;
            Window.IsHeaderVisible = false;
            Window.IsFooterVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;
            Window.ViewType = ViewTypeCode.Dialog;
            IsDialog = true;
            ContentView = new CalendarDialog();

            // Any other parameter, null included, keeps the empty CalendarModel from the property
            // initializer. A passed model without a date gets today's date, e.g. a call at 15:30
            // stores that day at 00:00, so the calendar opens on today.
            if (parameter is CalendarModel model)
            {
                Calendar = model;
                if (Calendar.SelectedDate == null)
                {
                    Calendar.SelectedDate = System.DateTime.Now.Date;
                }
            }
            // Created once Calendar is settled; the handler goes through the DateIsSelected
            // setter.
            DateSelectedCommand = new DelegateCommand(DateSelectedCommand_Execute);
        }

        protected override void KeyCommand_Execute(object parameter)
        {
            if (dnView.Services.InputService.IsKeyStrokeEsc(parameter))
            {
                DialogResult = false;
                Window.CanClose = true;
            }
        }

        private void DateSelectedCommand_Execute(object parameter)
        {
            // The setter already marks Calendar.DateIsSelected and sets DialogResult and CanClose,
            // so running the command ends the dialog the same way as picking a date.
            DateIsSelected = true;
            DialogResult = true;
            Window.CanClose = true;
        }

        #region Private Members

        private bool _dateIsSelected;
        private bool _todayIsSelected;
        private bool _noDateIsSelected;
        private bool _periodIsSelected;

        #endregion
    }
}
