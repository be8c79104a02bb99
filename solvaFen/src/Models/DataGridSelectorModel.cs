using System.Data;

namespace solvaFen.Models;
public class DataGridSelectorModel
{
    /// <summary>
    /// the linq expression
    /// </summary>
    public Func<DataRow, bool> Expression { get; set; } = null!;
    /// <summary>
    /// the row style used for highlighting 
    /// </summary>
    public ContentStyleCode StyleType { get; set; }
    /// <summary>
    /// signal for universal is word ("Every cell...") or column ("Different cells")
    /// </summary>
    public TableElementCode Type { get; set; }
    /// <summary>
    /// the column name to highlight (e.g. cell)
    /// </summary>
    public string ColumnName { get; set; } = null!;
}
