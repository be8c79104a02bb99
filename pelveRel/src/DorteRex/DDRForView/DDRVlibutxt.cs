/*
 * Builds the kobutxt lookup from the second search term. A digits-only term other than "0" whose
 * value is below 999 filters kotnummer exactly. Any other term goes to SqlFuncString.SqlWhere as a
 * kotext filter.
 */
using System;
using System.Linq;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlibutxt : DDRV000 {
        public DDRVlibutxt() {
            aSqlTabellen = new[] { "kobutxt" };
        }

        /// <summary>
        /// Both fields are overwritten on every fBuildSqlSelect call, and no other member reads
        /// them.
        /// </summary>
        private bool _isDigit = true;
        private string _suchbegriff = string.Empty;

        protected override string fBuildSqlSelect() {
            _suchbegriff = (ecSuchBegriffe.Count() >= 2) ? ecSuchBegriffe[1] : string.Empty;
            _isDigit = _suchbegriff != string.Empty && _suchbegriff != "0" && _suchbegriff.All(char.IsDigit);
            int kto = 0;
            string cWhere = string.Empty;
            if (_isDigit) {
                kto = Convert.ToInt32(_suchbegriff);
                // Only digits reach this check, so the lower bound never rejects. For example,
                // "1234" fails the upper bound and falls back to the text filter.
                _isDigit = kto > -99 && kto < 999;         // Debitoren & Kreditoren!
            }
            if (_isDigit) {
                cWhere = $"kotnummer = {SqlFuncString.CharExp(kto)}";
            } else {
                cWhere = SqlFuncString.SqlWhere(_suchbegriff, "kotext", false, true, lctrim: true);
            }
            string cSqlSelect = $@"
SELECT kotnummer, kotext, kokto 
FROM kobutxt WITH(NOLOCK)
WHERE {cWhere}
ORDER BY kotnummer";

            return cSqlSelect;
        }
    }
}
