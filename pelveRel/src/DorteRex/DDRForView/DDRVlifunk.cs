/*
 * Lists kofunk rows whose kofunk column matches search term 2 through SqlFuncString.SqlWhere,
 * ordered by kofunk. Term 1 is not read, and a missing term 2 passes an empty string to SqlWhere.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlifunk : DDRV000 {
        public DDRVlifunk() {
            aSqlTabellen = new[] { "kofunk" };
        }
        protected override string fBuildSqlSelect() {
            string cFunknummer = ecSuchBegriffe.Length >= 2 ? ecSuchBegriffe[1] : string.Empty;
            string cWhere = SqlFuncString.SqlWhere(cFunknummer, "kofunk", lctrim: true);
            string cSqlSelect = $@"SELECT kofunk, kofkenn FROM kofunk WITH(NOLOCK) WHERE {cWhere} ORDER BY kofunk";
            return cSqlSelect;
        }
    }
}
