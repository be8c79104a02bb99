/*
 * Turns a ChartModel's series into LiveCharts WPF series held in a LiveChartModel, picking a pie
 * or cartesian layout from a chart type code. Each series entry becomes its own LiveCharts series
 * holding one value, stored in a ChartValues collection whose element type matches that value's
 * runtime type through dynamic calls. Point labels show the raw value, or a two-decimal euro
 * amount when the model is marked as currency. A helper reports whether a series list is empty or
 * holds only zero int or decimal values.
 */
using zaldeTra.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.AnalyticModels;
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Series = LiveCharts.Wpf.Series;
using ValueService = zaldeTra.Services.ValueService;


namespace dnView.Services;

public static class ChartService
{
    /// <summary>
    /// Builds ChartValues&lt;T&gt; for the given runtime type through GenericService and returns it
    /// as object, so callers go through dynamic to call Add with the matching element type.
    /// </summary>
    public static object CreateChartValuesClass(Type T) =>
        GenericService.GetGenericInstanceOfObject(T, typeof(ChartValues<>));


    public static LiveChartModel CreatePieChart(ChartModel chartModel)
    {
        var liveChartModel = new LiveChartModel();
        foreach (var item in chartModel.ChartSeries)
        {
            dynamic chartValues = CreateChartValuesClass(item.Value.GetType());
            dynamic chartValue = item.Value;

            // totalChartValue is the same collection, so a negative number gets a 0 placed ahead
            // of it and the series holds two points, e.g. -5 becomes [0, -5].
            if(ValueService.IsNumeric(chartValue) && chartValue < 0)
            {
                dynamic totalChartValue = chartValues;
                totalChartValue.Add(0);
            }

            chartValues.Add(chartValue);

            Func<ChartPoint, string> pointLabel = chartPoint => chartPoint.Y.ToString();
            if (chartModel.IsCurrency)
            {
                // Only the first format argument is used, so a Y of 12.5 shows as "12.50€".
                pointLabel = chartPoint => string.Format("{0:0.00}€", chartPoint.Y, chartPoint.Participation);
            }

            liveChartModel.Series.Add(new PieSeries()
            {
                Title = item.Title,

                Values = chartValues,
                DataLabels = true,
                LabelPoint = pointLabel,
                FontFamily = new FontFamily("Segoe UI")
            });
        }

        return liveChartModel;
    }


    public static LiveChartModel CreateCartesianChart<T>(ChartModel chartModel) where T : Series
    {
        var liveChartModel = new LiveChartModel();

        foreach (var item in chartModel.ChartSeries)
        {
            dynamic chartValues = CreateChartValuesClass(item.Value.GetType());
            chartValues.Add(item.Value);

            var seriesType = typeof(T);
            // Column series are labelled by Y and all other series by X, matching the value axis
            // of a row series.
            Func<ChartPoint, string> pointLabel = chartPoint =>
                    seriesType == typeof(ColumnSeries) ? chartPoint.Y.ToString() : chartPoint.X.ToString();

            if (chartModel.IsCurrency)
            {
                pointLabel = chartPoint => string.Format("{0:0.00}€",
                        seriesType == typeof(ColumnSeries) ? chartPoint.Y : chartPoint.X, chartPoint.Participation);
            }

            T series = GenericService.GetObject<T>();
            series.Title = item.Title;
            series.Values = chartValues;
            series.DataLabels = true;
            series.LabelPoint = pointLabel;
            series.FontFamily = new FontFamily("Segoe UI");
            liveChartModel.Series.Add(series);
        }

        // One category label, the chart title, is shared by every series.
        liveChartModel.Labels = new string[] { chartModel.Title };

        return liveChartModel;

    }

    public static LiveChartModel CreateChartBasedOnChartType(ChartModel chartModel, ChartTypeCode chartType)
    {
        switch (chartType)
        {
            // Line charts are built as pie charts here.
            case ChartTypeCode.Pie:
            case ChartTypeCode.Line:
                return CreatePieChart(chartModel);
            case ChartTypeCode.Column:
                return CreateCartesianChart<ColumnSeries>(chartModel);
            case ChartTypeCode.Row:
                return CreateCartesianChart<RowSeries>(chartModel);
            // Unknown codes give an empty model with no series.
            default:
                return new LiveChartModel();
        }
    }

    public static bool HasEveryChartSeriesValueEmptydData(List<ChartSeriesModel> chartSeries)
    {
        if (chartSeries.Count > 0)
        {
            // The first value's type picks the check; later values are cast to that type, so
            // mixing int and decimal throws InvalidCastException, and other types such as double
            // return false.
            dynamic value = chartSeries.FirstOrDefault()!.Value;
            if ((value is decimal && chartSeries
                .Select(x => x.Value).Where(y => (decimal)y != decimal.Zero)
                .Count() == 0) ||
                (value is int && chartSeries
                .Select(x => x.Value).Where(y => (int)y != 0)
                .Count() == 0)) 
            {
                return true;
            }
        }
        else
        {
            // An empty list counts as having no data.
            return true;
        }
        return false;
    }
}
