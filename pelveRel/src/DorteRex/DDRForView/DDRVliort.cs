/*
 * Looks up the place for the postal code passed as parameter 1 in koplz. The code is quoted into
 * the WHERE clause, so only exact matches return rows.
 */
#region using directives

using ExeStart;
using dnI18n.Properties;
using zaldeTra;
using pelveRel.DorteRex.DDRForView;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliort: DDRV000 {
        public DDRVliort() {
            aSqlTabellen = new string[] { "koplz" };
        }
        protected override string fBuildSqlSelect() {
            string ceSel = @"
 SELECT pzplz, pzort
 FROM koplz WITH(NOLOCK)
 WHERE pzplz = " + SqlFuncString.CharExp(fGetParameterValue<string>(1), false);

            return ceSel;
        }
    }
}
#nullable disable
