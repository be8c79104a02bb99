/*
 * Finds, for one serial number (term 1), the serien rows of type 'K' in the active client that
 * have seaus = 1 and a blank sestorno, together with article and customer name.
 */
using System;
using System.Linq;
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlisnaus : DDRV000 {
        public DDRVlisnaus() {
            aSqlTabellen = new[] { "SERIEN", "AEL", "KUNDEN", "ADRESSEN" };
        }
        protected override string fBuildSqlSelect() {
            var cSerienummer = (ecSuchBegriffe.Count() >= 1) ? ecSuchBegriffe[0] : string.Empty;

            // alle aus der letzten Ausserdienststellung seit letzter Rueckbuchung
            var cSqlSelect = $@"
SELECT seserid, sekdnummer, sedatum, adname2, aridnr, aranummer, arben,
{DDTabIsnull.Ael_ArtypAranummer}
FROM serien WITH(NOLOCK)
{DDTabJoin.LeftJoin_Serien_Ael}
{DDTabJoin.InnerJoin_Serien_Kunden}
{DDTabJoin.InnerJoin_Kunden_Adressen}
WHERE sesernr = {SqlFuncString.CharExp(cSerienummer, false)}
AND semankey = {ExeStart.DDman.cAktiverMandant}
AND sestorno = ' ' AND seaus = 1
AND sekltyp = 'K'
AND NOT EXISTS(
    SELECT * FROM serien AS xSer WITH(NOLOCK)
    WHERE xSer.sesernr = serien.sesernr AND xSer.seidnr = serien.seidnr AND xSer.seserid > serien.seserid
    AND seaus = 0)
ORDER BY seserid
";
            return cSqlSelect;
        }
    }
}
