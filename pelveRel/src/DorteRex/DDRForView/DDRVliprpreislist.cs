/*
 * Lists prpreislist entries for one article (term 1) and one customer (term 2) within the cKunden
 * and nAvk keys, ordered by pplsatzid, with aranummer from a left join.
 */
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliprpreislist : DDRV000 {
        public DDRVliprpreislist() {
            aSqlTabellen = new[] { "prpreislist" };
        }
        protected override string fBuildSqlSelect() {
            // A missing or non-numeric term becomes 0 and is still compared, so such a call
            // matches only rows stored with number 0.
            int nArtikelnummer = fGetParameterValue<int>(1);
            int nKundennummer = fGetParameterValue<int>(2);
            string cSqlSelect = $@"
SELECT pplschema, ppluser, ppltime, pplkdnr, pplvkpreis, pplvkohnekoop, aranummer
FROM prpreislist WITH(NOLOCK)
{DDTabJoin.LeftJoin_Prpreislist_Ael}
WHERE pplkdmankey = {ExeStart.DDman.cKunden}
and pplvkmankey = {ExeStart.DDman.nAvk}
AND pplkdnr = {SqlFuncString.CharExp(nKundennummer)}
AND pplidnr = {SqlFuncString.CharExp(nArtikelnummer)}
ORDER BY pplsatzid";
            return cSqlSelect;
        }
    }
}
