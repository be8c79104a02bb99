/*
 * Lists hdmain rows with hdhist = 0 for the current customer key, adding the leader's name through
 * a left join, and can narrow the list to one customer.
 */
using System;
using System.Linq;
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlihd : DDRV000 {
        public DDRVlihd() {
            aSqlTabellen = new[] { "hdmain" };
        }
        protected override string fBuildSqlSelect() {

            // The customer filter is added only when term 1 is non-empty and all digits. For
            // example, "123" adds it, while "12a" or "" lists every customer.
            string kdnummerWhere = 
                 (ecSuchBegriffe.Count() >= 1
                 && ecSuchBegriffe[0].All(char.IsDigit) 
                 && ecSuchBegriffe[0] != string.Empty) ? "AND hdkdnummer = " + SqlFuncString.CharExp(ecSuchBegriffe[0], false) : string.Empty;

            var cSqlSelect = $@"
SELECT hdnummer, hdtitel, hdwsdatum, hdleiter, {DDTabIsnull.Kobea_Kobname}
FROM hdmain WITH(NOLOCK)
{DDTabJoin.LeftJoin_HdMain_Kobea_HdLeiter}
WHERE hdhist = 0 AND hdkdmankey = {ExeStart.DDman.cKunden}
{kdnummerWhere}
ORDER BY hdnummer";
            return cSqlSelect;
        }
    }
}
