namespace solvaFen.Enums
{
    /// <summary>
    /// Der zu filternde Bestand
    /// </summary>
    public enum StockTypeCode
    {
        /// <summary>
        /// AllStocks is the zero default.
        /// </summary>
        AllStocks,
        AllUserStocks,
        AllActiveClientStocks
    }
}
