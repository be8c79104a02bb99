/*
 * Lists kolandkz codes ordered by lkzland, optionally filtered by search term 1.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliland : DDRV000 {
        public DDRVliland() {
            aSqlTabellen = new[] { "kolandkz" };
        }
        protected override string fBuildSqlSelect() {
            var cWhere = "1=1";
            // With no terms, a blank term or "*", the filter stays 1=1 and every row returns.
            // Otherwise the term matches lkzland through SqlWhere, or lkzlandkz exactly.
            if (ecSuchBegriffe is not null && ecSuchBegriffe.Length != 0) {
                var cKuerzel = ecSuchBegriffe[0].Trim();
                if (!string.IsNullOrWhiteSpace(cKuerzel) && !string.Equals(cKuerzel, "*")) { // wird verwendet mit cKuerzel = *
                    cWhere = SqlFuncString.SqlWhere(cKuerzel, "lkzland", lctrim: true) + " OR lkzlandkz = " + SqlFuncString.CharExp(cKuerzel);
                }
            }
            var cSqlSelect = $@"SELECT lkzlandkz, lkzland FROM kolandkz WITH(NOLOCK) WHERE {cWhere} ORDER BY lkzland";
            return cSqlSelect;
        }
    }
}
