namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Seriennummern eines Einkaufsbelegs (insnsuch): seine Positionen mit den Seriennummern,
    /// die zu ihnen erfasst sind; Positionen ohne Seriennummer stehen mit leerer Seriennummer da.
    /// </summary>
    internal sealed class DDRVinsnsuch : DDRV000
    {
        public DDRVinsnsuch()
        {
            aSqlTabellen = new string[] { "bestlp", "serien", "ael", "fffelder" };
        }

        /*
         * 1	Beleg-Id (lpbelid)
         * 2	Belegbezeichnung (nur für den Titel)
         * 3	Positionsnummer (optional), 0 = alle Positionen
         */
        protected override string fBuildSqlSelect()
        {
            int nBelId = fGetParameterValue<int>(1);
            int nPosNr = fGetParameterValue<int>(3);

            string sSql = $@"
SELECT lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, ISNULL(aranummer, '') AS aranummer, ISNULL(arben, '') AS arben,
lpgrund, lpstueck, {DDTabIsnull.Ael_Ardez},
ISNULL(seserid, 0) AS seserid, ISNULL(sesernr, '') AS sesernr, ISNULL(sestorno, '') AS sestorno,
sestdatum, ISNULL(sestzeit, '') AS sestzeit, ISNULL(sestname, '') AS sestname
FROM bestlp WITH(NOLOCK)
{DDTabJoin.LeftJoin_Bestlp_Ael}
{DDTabJoin.LeftJoin_Bestlp_Serien}
WHERE lpbelid = {SqlFuncString.CharExp(nBelId)}
{(nPosNr == 0 ? "" : "AND lpposnr = " + SqlFuncString.CharExp(nPosNr))}
ORDER BY lpposnr, sesernr";
            return sSql;
        }
    }
}
