/*
 * Runs a set of named SQL selects and returns one DDretDataTable per select. Subclasses supply the
 * selects by overriding BuildSqlArraySelect and can narrow them with FilterWert.
 */
using pelveRel.DDFactory;
using System.Collections.Generic;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView.DDRForAnalyticsView
{
    internal class DDRVAnalytics : IDDReadAnalytics
    {
        public string FilterWert { get; set; }

        /// <summary>
        /// Each dictionary key is passed as the second argument to bSuchToDataTable. Results come
        /// back in the dictionary's enumeration order.
        /// </summary>
        public DDretDataTable[] fGetAnalyticReads()
        {
            List<DDretDataTable> tables = new List<DDretDataTable>();
            Dictionary<string, string> sqlArraySelect = BuildSqlArraySelect();
            foreach(var select in sqlArraySelect)
            {
                tables.Add(DDRFreeSelect.bSuchToDataTable(select.Value, select.Key));
            }
            return tables.ToArray();
        }

        /// <summary>
        /// Subclasses must override this, because foreach over the null returned here would throw.
        /// </summary>
        protected virtual Dictionary<string, string> BuildSqlArraySelect()
        {
            return null;
        }
    }
}
