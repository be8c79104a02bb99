/*
 * Builds the query for bestlp positions of one article (term 1) with type 'F' or 'G', more than
 * zero pieces and lbstbear = 0, optionally for one supplier (term 2). The currency comes from
 * DDTabIsnull.WaehrungMitVe. The three space(15) columns return as 15-space strings, and this
 * class does not fill them.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlilfwe : DDRV000 {
        public DDRVlilfwe() {
            aSqlTabellen = new[] { "BESTLP", "BESTLK", "LIEF", "ADRESSEN", "AEL", "fffelder" };
        }
        protected override string fBuildSqlSelect() {
            int nIDNo          = fGetParameterValue<int>(1);
            int nLieferantIndex= fGetParameterValue<int>(2);

            // The IXTELOR license orders by document type, newest first; all others order by
            // time, oldest first.
            string OrderBy = ExeStart.DDdspath.LizLeft("IXTELOR") ? "lpbeltyp, lptime DESC" : "lptime";
            // A term 2 of 0, whether missing or non-numeric, lists every supplier.
            string Liefclause= nLieferantIndex == 0 ? string.Empty : "AND lbliefnr = " + SqlFuncString.CharExp(nLieferantIndex);
            // When _ve875EinkaufMandantenuebegreifend is true the client filter is left out, so
            // positions of all clients are listed.
            string MAndClause= ExeStart.DDve._ve875EinkaufMandantenuebegreifend ? string.Empty : $"AND lpmankey = {ExeStart.DDman.cAktiverMandant}";
            
            string cSqlSelect = $@"
SELECT lpbeltyp, lpbelnr, lpbelid, lbdatum, lpstueck, adname2,
lpekpreis, lpwaehrung, lpposnr, lpurwae, lpekwae, ardez, arekdez, lpliefnr, lpmankey, lblfmankey,
{DDTabIsnull.WaehrungMitVe("lpwaehrung")},
space(15) as xBelBez,
space(15) as ff_stueck,
space(15) as ff_ekpreis
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
{DDTabJoin.LeftJoin_Bestlk_Lief}
{DDTabJoin.LeftJoin_Lief_Adressen}
{DDTabJoin.LeftJoin_Bestlp_Ael}
WHERE lpidnr = {SqlFuncString.CharExp(nIDNo)}
{MAndClause}
AND lpstueck > 0
AND lpbeltyp IN('F', 'G') AND lbstbear = 0
{Liefclause}
ORDER BY {OrderBy}
";
            return cSqlSelect;
        }
    }
}
