/*
 * Control model for a stock selector: a stock type, an empty-field flag and the stock items, which
 * notify bindings when they change and are left out of XML serialization.
 */
using ExeStart;

namespace solvaFen.Models;
[Serializable]
public partial class StockControlModel : ControlModel
{
    [XmlIgnore]
    public IEnumerable<Stock>? Stocks
    {
        get => _stocks;
        set
        {
            _stocks = value;
            OnPropertyChanged();
        }
    }
    [XmlIgnore]
    public StockTypeCode StockType { get; set; }
    [XmlIgnore]
    public bool ShowEmptyField { get; set; }
    /// <summary>
    /// Defaults to all stocks, with the empty field shown.
    /// </summary>
    public StockControlModel() :
        this(StockTypeCode.AllStocks, true)
    {
    }
    public StockControlModel(StockTypeCode stockType, bool showEmptyField) : base(null, controlType: ControlTypeCode.Stock)
    {
        StockType = stockType;
        ShowEmptyField = showEmptyField;
    }

    #region private fields
    private IEnumerable<Stock>? _stocks;
    #endregion private fields
}
