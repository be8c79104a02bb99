namespace solvaFen.Models;

public partial class StockControlModel
{
    /// <summary>
    /// The stock field as the forms of dnView declare it: its name, which stocks it offers, the
    /// stock preselected (lagerId or wareHouse, e.g. the workstation's stock), its column and its
    /// caption (title).
    /// </summary>
    public StockControlModel(string name, StockTypeCode stockType = StockTypeCode.AllStocks, bool showEmptyField = true, object lagerId = null,
        int column = 0, object orderId = null, string title = null, bool isDisabled = false, bool isVisibilityInGrid = true, object wareHouse = null, object value = null)
        : base(name, ControlTypeCode.Stock, title, column: column, isDisabled: isDisabled, isVisible: isVisibilityInGrid, defaultValue: lagerId ?? wareHouse ?? value)
    {
        StockType = stockType;
        ShowEmptyField = showEmptyField;
    }
}
