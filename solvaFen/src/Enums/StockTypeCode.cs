/*
 * Which stock range a filter covers, given as three values 0 to 2 plus many alternative names.
 */
namespace solvaFen.Enums
{
    /// <summary>
    /// Der zu filternde Bestand
    /// </summary>
    public enum StockTypeCode
    {
        /// <summary>
        /// AllStocks is 0, so default(StockTypeCode) and an unset field already mean all stocks.
        /// Most of the aliases below, None and Undefined among them, resolve to this same value.
        /// </summary>
        AllStocks,
        AllUserStocks,
        AllActiveClientStocks,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] ALL = AllStocks,
        [XmlIgnore] AllStock = AllStocks,
        [XmlIgnore] None = AllStocks,
        [XmlIgnore] ALLUSER = AllUserStocks,
        [XmlIgnore] UserStock = AllUserStocks,
        [XmlIgnore] User = AllUserStocks,
        /// <summary>
        /// WITHID, AktMandant, BranchOffice and fistma all resolve to AllActiveClientStocks, 2.
        /// </summary>
        [XmlIgnore] WITHID = AllActiveClientStocks,
        [XmlIgnore] AktMandant = AllActiveClientStocks,
        [XmlIgnore] BranchOffice = AllActiveClientStocks,
        [XmlIgnore] AelLager = AllStocks,
        [XmlIgnore] InAndOut = AllStocks,
        [XmlIgnore] FieldWithInput = AllStocks,
        [XmlIgnore] Undefined = AllStocks,
        [XmlIgnore] Stock = AllStocks,
        [XmlIgnore] Search = AllStocks,
        [XmlIgnore] FromToLetter = AllStocks,
        [XmlIgnore] Desktop = AllStocks,
        [XmlIgnore] Lager = AllStocks, [XmlIgnore] Bestellung = AllUserStocks, [XmlIgnore] fistma = AllActiveClientStocks,
    }
}
