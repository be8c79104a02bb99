namespace solvaFen;
/// <summary>
/// a closed range from Minimum to Maximum, e.g. a selected period or a scrolling band
/// </summary>
public class Range<T> where T : IComparable<T>
{
    public T Minimum { get; set; }
    public T Maximum { get; set; }

    /// <summary>
    /// Both bounds belong to the range.
    /// </summary>
    public bool ContainsValue(T value) => Minimum.CompareTo(value) <= 0 && value.CompareTo(Maximum) <= 0;
}
