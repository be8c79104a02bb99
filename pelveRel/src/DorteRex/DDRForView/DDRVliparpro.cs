/*
 * Returns every row and column of koparpro plus an added integer column xMarke that is 0 in each
 * row.
 */
#region using directives

using ExeStart;
using dnI18n.Properties;
using zaldeTra;
using pelveRel.DorteRex.DDRForView;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliparpro: DDRV000 {
        public DDRVliparpro() {
            aSqlTabellen = new string[] { "koparpro" };
        }
        protected override string fBuildSqlSelect() {
            string ceSel = @"SELECT*,  cast(0 as int) as xMarke FROM koparpro WITH(NOLOCK)";

            return ceSel;
        }
    }
}
#nullable disable
