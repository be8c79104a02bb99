/*
 * Lists every entry of komerkgr with its key and name plus the shared selection column, ordered by
 * kmgorder and then by key.
 */
#region using directives

using ExeStart;
using dnI18n.Properties;
using zaldeTra;
using pelveRel.DorteRex.DDRForView;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlimerkgr: DDRV000 {
        public DDRVlimerkgr() {
            aSqlTabellen = new string[] { "komerkgr" };
        }
        protected override string fBuildSqlSelect() {
            string ceSel = @"
SELECT kmgkz, kmgbez,
" + DDconst.SelectionSqlColumnExpression + @"
FROM komerkgr WITH(NOLOCK)
ORDER BY kmgorder, kmgkz";


            return ceSel;
        }
    }
}
#nullable disable
