/*
 * Lists every imheader row ordered by imhnr; search terms and parameters are ignored, so each call
 * yields the same query.
 */
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliimport : DDRV000 {
        public DDRVliimport() {
            aSqlTabellen = new[] { "imheader" };
        }
        protected override string fBuildSqlSelect() {
            string cSqlSelect = $@"
SELECT imhnr, imhname, imhbea FROM imheader WITH(NOLOCK) ORDER BY imhnr";
            return cSqlSelect;
        }
    }
}
