/*
 * Lists koprojpr rows in the active client, ordered by pjkz, with supplier name and article data
 * from left joins. Term 1 is compared with pjkdnummer and term 2 with pjidnr.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliprojpr : DDRV000 {
        public DDRVliprojpr() {
            aSqlTabellen = new[] { "koprojpr", "fffelder" };
        }
        protected override string fBuildSqlSelect() {
            int idNo      = fGetParameterValue<int>(1);
            int nKundennr = fGetParameterValue<int>(2);
            // The server time must fall within pjdatumv and pjdatumb. A missing start counts as
            // 19000101 and a missing end as 20490101, so open-ended rows stay valid.
            string cSqlSelect = $@"
SELECT koprojpr.*,
{DDTabIsnull.Adressen_Adname2},
{DDTabIsnull.Ael_Arekdez},
{DDTabIsnull.Ael_Arvkdez}
FROM koprojpr WITH(NOLOCK)
{DDTabJoin.LeftJoin_Koprojpr_Lief}
{DDTabJoin.LeftJoin_Lief_Adressen}
{DDTabJoin.LeftJoin_Koprojpr_Ael}
WHERE pjkdnummer = {SqlFuncString.CharExp(idNo)}
AND pjidnr = {SqlFuncString.CharExp(nKundennr)}
AND {SqlFuncString.CharExp(DDServerDateTime.GetSysDateTime(), false)} between ISNULL(pjdatumv, '19000101') and ISNULL(pjdatumb, '20490101')
AND pjmankey = {ExeStart.DDman.nAktiverMandant}
ORDER BY pjkz";
            return cSqlSelect;
        }
    }
}
