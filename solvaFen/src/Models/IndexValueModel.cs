/*
 * Pairs an integer index with a value of any object type.
 */
namespace solvaFen.Models;
public class IndexValueModel
{
    public int Index { get; set; }
    public object Value { get; set; } = null!;
}
