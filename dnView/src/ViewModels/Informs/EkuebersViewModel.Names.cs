namespace dnView.ViewModels.Informs
{
    internal sealed partial class EkuebersViewModel
    {
        /// <summary>
        /// The lookup fields of the stock overview, by the names the read DDRVekuebers reads them.
        /// </summary>
        private enum ekuebers { Lager, Standort, Hersteller, Produktmanager, Einkaeufer, Kategorie, Lagerware }

        /// <summary>
        /// The table of the article fields (the stock items flag).
        /// </summary>
        private enum agben { Lagerware }

        /// <summary>
        /// The table of the staff (buyers and product managers) the lookups read.
        /// </summary>
        private static class kobea { }
    }
}
