namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Ansprechpartner der Kunden (likdan): die aktiven Ansprechpartner an den Adressen der
    /// Kunden, mit Kundennummer nur die dieses Kunden.
    /// </summary>
    internal sealed class DDRVlikdan : DDRV000
    {
        public DDRVlikdan()
        {
            aSqlTabellen = new string[] { "adresspa", "kunden", "fffelder" };
        }

        /*
         * 1	Kundennummer (optional), 0 = alle Kunden
         */
        protected override string fBuildSqlSelect()
        {
            int nKdNummer = fGetParameterValue<int>(1);

            string sSql = $@"
SELECT kdnummer, panummer, palfdnr, paname1, paname2, paname3, pafunk, patelefon1, patelefon2, patelint3, patelefon4,
pafax, paemail, paspez, pageburt, CAST(pabem AS CHAR(254)) AS pabem
FROM kunden WITH(NOLOCK)
{DDTabJoin.InnerJoin_Kunden_Adressen}
{DDTabJoin.InnerJoin_Adressen_Adresspa}
WHERE kdmankey = {ExeStart.DDman.cKunden}
AND panoaktiv = 0
{(nKdNummer == 0 ? "" : "AND kdnummer = " + SqlFuncString.CharExp(nKdNummer))}
ORDER BY kdnummer, palfdnr";
            return sSql;
        }
    }
}
