using LiveCharts;
using System.Windows;

namespace solvaFen.Models.AnalyticModels
{
    /// <summary>
    /// Stellt die Daten für die Diagramme dar
    /// </summary>
    public class LiveChartModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty, but HasNoValue stays false until Series is assigned.
        /// </summary>
        private SeriesCollection _series = new SeriesCollection();

        /// <summary>
        /// SeriesCollection information and configuration of series. http://lvcharts.net/App/examples/v1/wpf/Types%20and%20Configuration
        /// </summary>
        public new SeriesCollection Series
        {
            get => _series;
            set
            {
                _series = value;
                OnPropertyChanged(nameof(Series));
                // Sets HasNoValue according to whether the assigned collection is empty.
                // A null value throws.
                HasNoValue = value.Count < 1;
            }
        }

        public string[] Labels { get; set; }
        public object Formatter { get; set; }

        private bool _hasNoValue;
        /// <summary>
        /// Ein bool der angibt ob das Vorliegende Modell keine werte hat
        /// </summary>
        public bool HasNoValue
        {
            get => _hasNoValue;
            set
            {
                _hasNoValue = value;
                OnPropertyChanged(nameof(HasNoValue));
            }
        }
    }
}
