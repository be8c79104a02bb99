// Stand-in for LiveCharts (not served here): the data types that ChartService and LiveChartModel fill, holding the series, their values and the points the labels are made from; no chart is drawn.
using System.Collections.ObjectModel;
using LiveCharts.Wpf;

namespace LiveCharts
{
    /// <summary>
    /// The series of one chart.
    /// </summary>
    public class SeriesCollection : ObservableCollection<Series>
    {
    }

    /// <summary>
    /// The values of one series, for example ChartValues&lt;decimal&gt;.
    /// </summary>
    public class ChartValues<T> : ObservableCollection<T>
    {
    }

    /// <summary>
    /// One point of a series as a label function sees it: X and Y, and Participation, the point's
    /// share of its series' total.
    /// </summary>
    public class ChartPoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Participation { get; set; }
    }
}
