using System;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Versandstatus (invsstatus): die Verkaufsbelege des gewählten Zeitraums mit den Paketen,
    /// die zu ihnen verschickt wurden; Belege ohne Paket stehen mit leerer Paketnummer da.
    /// </summary>
    internal sealed class DDRVinvsstatus : DDRV000
    {
        public DDRVinvsstatus()
        {
            aSqlTabellen = new string[] { "rechkk", "vsupsdat", "adressen", "fffelder" };
        }

        /*
         * Suchfelder: datumvon, datumbis (Belegdatum)
         */
        protected override string fBuildSqlSelect()
        {
            fGetLookUpValueIfValid("datumvon", out DateTime? vonDatum);
            fGetLookUpValueIfValid("datumbis", out DateTime? bisDatum);

            string sSql = $@"
SELECT 'V' AS xKlTyp, bsbelid, bsbeltyp, bsstatkz, bsbelnr, bsdatum, bswszeit, bskundennr, ISNULL(adname2, '') AS adname2,
bsbeakz, bsbearb, bszb, bsvartnr, bsversart,
ISNULL(udpaketnr, '') AS udpaketnr, ISNULL(udzeit, '') AS udzeit
FROM rechkk WITH(NOLOCK)
{DDTabJoin.LeftJoin_Rechkk_Kunden}
{DDTabJoin.LeftJoin_Kunden_Adressen}
{DDTabJoin.LeftJoin_Rechkk_Vsupsdbn}
{DDTabJoin.LeftJoin_Vsupsdbn_Vsupsdat}
WHERE bsmankey = {ExeStart.DDman.cAktiverMandant}
AND {SqlFuncString.SqlWhereDatum("bsdatum", vonDatum, bisDatum, false, true)}
ORDER BY bsdatum, bswszeit, bsbelnr, udzeit";
            return sSql;
        }
    }
}
