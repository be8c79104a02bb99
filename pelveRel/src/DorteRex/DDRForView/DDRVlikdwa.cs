/*
 * Builds the query for bestkp positions of type 'L' with bpgrund 'R' for one article (term 1) and
 * one storage place (term 3), optionally limited to one customer (term 2). The inner select
 * totals, per position, the pieces already booked in bestlp with type 'C'. The outer select keeps
 * only positions where that total is still below bpstueck.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlikdwa : DDRV000 {
        public DDRVlikdwa() {
            aSqlTabellen = new[] { "BESTKP", "BESTKK", "BESTW", "ADRESSEN", "SERIEN", "fffelder" };
        }
        protected override string fBuildSqlSelect() {
            var kundennummer = fGetParameterValue<int>(2);
            // Customer 0, which is also what a missing or non-numeric term yields, drops both the
            // customer filter and the bsmankey filter.
            var bskundennrWhere = (kundennummer != 0) 
                    ? $" AND bskundennr = {SqlFuncString.CharExp(kundennummer)} AND bsmankey = {ExeStart.DDman.nAktiverMandant}"
                    : string.Empty;
            // The bpmankey filter is added only when _ve875EinkaufMandantenuebegreifend is true.
            var vePart= ExeStart.DDve._ve875EinkaufMandantenuebegreifend ? $"AND bpmankey = {ExeStart.DDman.nAktiverMandant}" : string.Empty;
            
            // A correlated subquery: SUM returns NULL when no bestlp rows match, so the ISNULL
            // around it yields 0. For example, bpstueck 5 with 3 booked keeps the row, while 5
            // booked drops it.
            var cWeVandte  = $@"
SELECT SUM(lpstueck) FROM bestlp WITH(NOLOCK)
WHERE lpkdbelnr = bestkp.bpbelnr AND lpkdbeltyp = bestkp.bpbeltyp
AND lpkdposnr = bestkp.bpposnr AND lpbeltyp = 'C' and lpmankey = bestkp.bpmankey";

            var cInnerSelect = $@"
SELECT 
bsbeltyp, bsbelnr, bsdatum, bskundennr, bsmankey, bskdmankey, 
adname2, bpstueck, bpposnr, bpzusatzrs, ardez,
ISNULL(sesernr, CAST('' AS VARCHAR(40))) AS sesernr,
ISNULL(({cWeVandte}), 0) AS xWeCount,
bwtext1, bwtext2, bwtext3
FROM bestkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestkp_Bestkk}
{DDTabJoin.LeftJoin_Bestkk_Bestw}
{DDTabJoin.LeftJoin_Bestkk_Kunden}
{DDTabJoin.InnerJoin_Kunden_Adressen}
{DDTabJoin.LeftJoin_Bestkp_Serien} AND sestorno = ' '
{DDTabJoin.LeftJoin_Bestkp_Ael}
WHERE bpidnr = {SqlFuncString.CharExp(fGetParameterValue<int>(1))}
{vePart}
AND bsbeltyp = 'L' AND bpgrund = 'R'
{bskundennrWhere}
AND bplager = {SqlFuncString.CharExp(fGetParameterValue<string>(3), false)}";
            string cSqlSelect = $@"
SELECT * FROM ({cInnerSelect}) AS tmp
WHERE xWeCount < tmp.bpstueck
ORDER BY tmp.bsbeltyp, tmp.bsbelnr";
            return cSqlSelect;
        }
    }
}
