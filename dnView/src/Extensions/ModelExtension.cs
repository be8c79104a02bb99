/*
 * Finds a stock by its designation within the list that belongs to the given stock type.
 */
using System.Linq;

using ExeStart;
using solvaFen.Enums;

namespace dnView.Extensions
{
    internal static class ModelExtension
    {
        #region Methods

        public static Stock GetStockByDesignation(string designation, StockTypeCode stockType)
        {
            // BranchOffice searches DDlag.GetAlleAktMandantenLaeger, User searches
            // GetAlleUserLaeger, and any other type searches GetAlleLaeger, each called with
            // false, and names match ignoring case. With SingleOrDefault, no match gives null and
            // more than one match throws InvalidOperationException.
            Stock? stock = stockType switch
            {
                StockTypeCode.BranchOffice => DDlag.GetAlleAktMandantenLaeger(false).SingleOrDefault(x => x.Bezeichnung.Equals(designation, System.StringComparison.OrdinalIgnoreCase)),
                StockTypeCode.User => DDlag.GetAlleUserLaeger(false).SingleOrDefault(x => x.Bezeichnung.Equals(designation, System.StringComparison.OrdinalIgnoreCase)),
                _ => DDlag.GetAlleLaeger(false).SingleOrDefault(x => x.Bezeichnung.Equals(designation, System.StringComparison.OrdinalIgnoreCase))
            };

            return stock;
        }

        #endregion Methods
    }
}
