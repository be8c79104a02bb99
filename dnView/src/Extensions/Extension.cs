/*
 * Converts a check result into a list of errors, each tied to a column, for the view.
 */
using pelveRel;

using System.Collections.Generic;
using solvaFen.Models;

namespace dnView.Extensions
{
    public static class Extension
    {
        #region Methods

        public static IList<ErrorModel> ToErrorList(this DDretBool pruefResult)
        {
            var result = new List<ErrorModel>();

            var pruefList = pruefResult.fPruefListeGet();

            // A null or empty check list yields an empty result. Entries with a blank field code
            // are dropped, since they name no column.
            if (pruefList?.Count > 0)
            {
                foreach (var error in pruefList)
                {
                    if (string.IsNullOrWhiteSpace(error.ecFeldKz) is false)
                    {
                        var errorModel = new ErrorModel()
                        {
                            ColumnName = error.ecFeldKz,
                            ErrorMessage = error.ecZusatzText
                        };
                        result.Add(errorModel);
                    }
                }
            }

            return result;
        }

        #endregion Methods
    }
}
