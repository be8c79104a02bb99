namespace solvaFen.Models;
/// <summary>
/// cope with data to be published in chart
/// </summary>
public class ChartModel
{
    public string Title = string.Empty;
    public List<string> Labels = [];          
    public List<ChartSeriesModel> ChartSeries = [];
    public bool IsCurrency { get; set; } = false;
    /// <summary>
    /// Shallow copy: the clone shares the same Labels and ChartSeries lists, so changes to one list
    /// show in both.
    /// </summary>
    public ChartModel Clone()
    {
        return MemberwiseClone() as ChartModel;
    }
}
/// <summary>
/// cope with series of data to be published in chart
/// </summary>
public class ChartSeriesModel
{
    public string Title = string.Empty;
    /// <summary>
    /// Untyped so a series can carry any value kind; null until assigned.
    /// </summary>
    public object Value = null;
}
