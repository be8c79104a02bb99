/*
 * Selects the percentage entries in liefabau for one article id, together with the supplier name,
 * that are valid for the current client's supplier setting and for today. A NULL bound is open, so
 * an entry counts when each bound that is set contains the current date. Only entries with a
 * positive percentage are kept, and the newest rows come first.
 */
#region using directives

using pelveRel.DorteRex.DDRForView;
using dnI18n.Properties;
using zaldeTra;
using ExeStart;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliliefabau: DDRV000 {
        public DDRVliliefabau() {
            aSqlTabellen = new string[] { "liefabau", "lief", "adressen" };
        }
        protected override DDretDataTable fBuildAndSelect() {
            var elWert1 = fGetParameterValue<int>(1);

            // The lfaboni filter is added only when that column exists.
            bool aboni = pelveRel.Logistik.Logistik.Column_OK("liefabau", "lfaboni");

            // {4} to {7} are all the same current-date expression. Example: lfagvon set and
            // lfagbis NULL matches the last branch when lfagvon is on or before today.
            string ceSel = string.Format(@"SELECT
{0},
liefabau.lfaliefnr,
liefabau.lfaproz,
liefabau.lfagvon,
liefabau.lfagbis,
liefabau.lfaukey,
liefabau.lfaukey2,
liefabau.lfabelegnr,
adressen.adname2
FROM liefabau WITH(NOLOCK)
INNER JOIN lief WITH(NOLOCK) ON lfnummer = lfaliefnr
INNER JOIN adressen WITH(NOLOCK) on adnummer = lfadnummer
WHERE lfaaridnr =  {1}
AND lfamankey = {2} 
AND lfaproz > 0
{3}
AND((lfagvon IS NULL AND lfagbis IS NULL)
OR (lfagvon <= {4}  AND lfagbis >= {5} ) 
OR (lfagvon IS NULL AND lfagbis >= {6} )
OR (lfagvon <= {7}  AND lfagbis IS NULL))
ORDER BY xsatzid DESC",  DDconst.SelectionSqlColumnExpression, SqlFuncString.CharExp(elWert1), ExeStart.DDman.nLief, aboni ? "AND lfaboni = 0" : string.Empty, DDsql.fSysDateC(false), DDsql.fSysDateC(false), DDsql.fSysDateC(false), DDsql.fSysDateC(false));
        DDretDataTable   oRt  = DDRFreeSelect.bSuchToDataTable(ceSel, "");

            return oRt;
        }
    }
}
#nullable disable
