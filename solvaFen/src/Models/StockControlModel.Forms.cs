namespace solvaFen.Models;

public partial class StockControlModel
{
    /// <summary>
    /// The stock field as the forms of dnView declare it: its name, which stocks it offers, the
    /// stock preselected (lagerId or wareHouse, e.g. the workstation's stock), its column and its
    /// caption (title).
    /// </summary>
    public StockControlModel(string name, StockTypeCode stockType = StockTypeCode.AllStocks, bool showEmptyField = true, object lagerId = null,
        int column = 0, object orderId = null, string title = null, bool isDisabled = false, bool isVisibilityInGrid = true, object wareHouse = null, object value = null,
        object socId = null)
        : base(name, ControlTypeCode.Stock, title, column: column, isDisabled: isDisabled, isVisible: isVisibilityInGrid, defaultValue: lagerId ?? wareHouse ?? value ?? socId)
    {
        StockType = stockType;
        ShowEmptyField = showEmptyField;
    }

    /// <summary>
    /// The names the forms of dnView set the stock type and the preselected stock under.
    /// </summary>
    [XmlIgnore] public StockTypeCode AccessType { get => StockType; set => StockType = value; }
    [XmlIgnore] public string ReadSqlString { get => DefaultValue as string; set => DefaultValue = value; }
}
