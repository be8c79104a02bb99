// Stand-in for LiveCharts.Wpf (not served here): the series that ChartService builds (pie, column, row), plain WPF controls that hold their title, values and label settings; nothing is drawn.
using System;
using System.Collections;
using System.Windows.Controls;

namespace LiveCharts.Wpf
{
    /// <summary>
    /// Values holds the series' ChartValues; LabelPoint turns a point into its label when
    /// DataLabels is on.
    /// </summary>
    public abstract class Series : Control
    {
        public string Title { get; set; }

        public IList Values { get; set; }

        public bool DataLabels { get; set; }

        public Func<ChartPoint, string> LabelPoint { get; set; }
    }

    public class PieSeries : Series
    {
    }

    /// <summary>
    /// Vertical bars: a point's value is its Y.
    /// </summary>
    public class ColumnSeries : Series
    {
    }

    /// <summary>
    /// Horizontal bars: a point's value is its X.
    /// </summary>
    public class RowSeries : Series
    {
    }
}
