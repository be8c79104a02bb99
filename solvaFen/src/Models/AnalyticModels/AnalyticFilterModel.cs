/*
 * Holds one analytics filter's state: a date range, checkbox selections, an item-count switch, the
 * chart type and an enable flag. It also holds runtime data that is not serialized: the source
 * table, the chart model and a total text. XmlElement orders fix the element sequence when the
 * model is written as XML. The + operator copies the user's choices from a second model into the
 * first.
 */
using solvaFen.Enums;
using LiveCharts;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;

namespace solvaFen.Models.AnalyticModels
{
    [Serializable]
    public class AnalyticFilterModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Starts true, so a new model counts as enabled. The setter raises PropertyChanged even
        /// when the value is unchanged.
        /// </summary>
        private bool _isEnabled = true;
        [XmlElement(Order = 1)]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        #region DateTime

        /// <summary>
        /// Hidden from the debugger's variable views. Its default is DateTime.MinValue, which
        /// together with DateTimeTo's MaxValue leaves the date range open.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _dateTimeFrom = default;
        [XmlElement(Order = 2)]
        public bool HasDateFilter { get; set; }
        [XmlElement(Order = 3)]
        public DateTime DateTimeFrom
        {
            get => _dateTimeFrom;
            // Unlike most setters here, this one raises no PropertyChanged, so a bound view does
            // not refresh when the date is set in code.
            set => _dateTimeFrom = value;
        }
        [XmlElement(Order = 4)]
        public DateTime DateTimeTo { get; set; } = DateTime.MaxValue;

        #endregion DateTime

        #region CheckBox

        /// <summary>
        /// Starts as an empty list rather than null, so the + operator can call TrueForAll and
        /// Count on it.
        /// </summary>
        private List<CheckBoxElement> _checkBoxElements = new List<CheckBoxElement>();

        [XmlElement(Order = 5)]
        public bool HasCheckBoxFilter { get; set; }
        [XmlElement(Order = 6)]
        public List<CheckBoxElement> CheckBoxComponents
        {
            get => _checkBoxElements;
            set
            {
                _checkBoxElements = value;
                OnPropertyChanged(nameof(CheckBoxComponents));
            }
        }

        #endregion CheckBox

        #region Gesamtsumme

        private string _gesamtsumme = "";
        [XmlIgnore]
        public string Gesamtsumme
        {
            get => _gesamtsumme;
            set
            {
                _gesamtsumme = value;
                OnPropertyChanged(nameof(Gesamtsumme));
            }
        }

        #endregion Gesamtsumme

        #region Value

        [XmlElement(Order = 7)]
        public bool HasNumberOrValueFilter { get; set; }

        private bool _isItemCount;
        [XmlElement(Order = 8)]
        public bool IsItemCount
        {
            get => _isItemCount;
            set
            {
                _isItemCount = value;
                OnPropertyChanged(nameof(IsItemCount));
            }
        }

        #endregion Value

        #region ChartType

        /// <summary>
        /// Pie is the chart type for a new model and for XML that omits this element.
        /// </summary>
        private ChartTypeCode _currentChartType = ChartTypeCode.Pie;

        [XmlElement(Order = 9)]
        public ChartTypeCode CurrentChartType
        {
            get => _currentChartType;
            set
            {
                _currentChartType = value;
                OnPropertyChanged(nameof(CurrentChartType));
            }
        }

        #endregion ChartType

        /// <summary>
        /// Datenquelle aus dem die Filteroptionen entnommen werden können. Muss ein IEnumerable sein
        /// </summary>
        [XmlIgnore]
        public object WorkTable;

        #region LiveChart

        private LiveChartModel _model;
        [XmlIgnore]
        public LiveChartModel Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
            }
        }

        #endregion LiveChart

        [XmlIgnore]
        public string DisplayName { get; set; }
        /// <summary>
        /// A public field, which XmlSerializer writes like a property, here as the tenth element.
        /// It starts as an empty string, not null.
        /// </summary>
        [XmlElement(Order = 10)]
        public string TableName = "";

        #region Statics

        /// <summary>
        /// Overwrites the left operand with the right one's settings and returns that same
        /// instance, so a + b changes a. TableName, DisplayName, HasDateFilter,
        /// HasNumberOrValueFilter, WorkTable, Model and Gesamtsumme keep the left operand's values.
        /// </summary>
        public static AnalyticFilterModel operator +(
            AnalyticFilterModel c1filterModel,
            AnalyticFilterModel c2FilterModel)
        {
            // listet alle Filtermöglichkeiten auf

            #region CheckBox

            c1filterModel.HasCheckBoxFilter = c2FilterModel.HasCheckBoxFilter;
            // HasCheckBoxFilter is copied first. The states are then copied only if that flag is
            // set, every caption of c2 occurs in c1, and both lists are equally long.
            if (c1filterModel.HasCheckBoxFilter
                // prüft ob das Datenmodell die gleiche CheckBox-Components hat
                && c2FilterModel.CheckBoxComponents
                    .TrueForAll(x => c1filterModel.CheckBoxComponents
                        .Select(y => y.Caption)
                        .Contains(x.Caption))
                && c1filterModel.CheckBoxComponents.Count() == c2FilterModel.CheckBoxComponents.Count())
            {
                // Copies by list position, not by caption, so both lists need the same order for
                // each state to land on its own caption.
                for (int i = 0; i < c1filterModel.CheckBoxComponents.Count(); i++)
                {
                    c1filterModel.CheckBoxComponents[i].IsChecked =
                        c2FilterModel.CheckBoxComponents[i].IsChecked;
                }
            }

            #endregion CheckBox

            #region DateTime

            // Dates are copied whether or not HasDateFilter is set.
            c1filterModel.DateTimeFrom = c2FilterModel.DateTimeFrom;
            c1filterModel.DateTimeTo = c2FilterModel.DateTimeTo;

            #endregion DateTime

            #region Value

            c1filterModel.IsItemCount = c2FilterModel.IsItemCount;

            #endregion Value

            c1filterModel.IsEnabled = c2FilterModel.IsEnabled;
            c1filterModel.CurrentChartType = c2FilterModel.CurrentChartType;

            return c1filterModel;
        }

        #endregion Statics
    }
}
