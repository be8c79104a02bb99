/*
 * Lists the apspez values of koapspez that match the first search term, sorted by value. The
 * condition comes from SqlFuncString.SqlWhere, and a missing term is passed as an empty string.
 */
#region using directives

using System;
using ExeStart;
using dnI18n.Properties;
using zaldeTra;
using pelveRel.DorteRex.DDRForView;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlispez: DDRV000 {
        public DDRVlispez() {
            aSqlTabellen = new string[] { "koapspez" };
        }
        protected override string fBuildSqlSelect() {
            string ceSuchB = (ecSuchBegriffe.Length >= 1) ? ecSuchBegriffe[0] : String.Empty;

	        string ceWhere = SqlFuncString.SqlWhere(ceSuchB, "apspez", false, true, false, false, true);

	        string ceSel = @"
SELECT apspez
FROM koapspez WITH(NOLOCK)
WHERE " + ceWhere + @"
ORDER BY apspez
";


            return ceSel;
        }
    }
}
#nullable disable
