/*
 * Builds the SQL text of the open order list for one article: its type 'B' positions in bestkp for
 * the active client with bsstbear 0, with header, article and customer address, oldest date first.
 * No date or customer filter applies.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Offene Auftragspositionen eines Artikels mit ihren Kunden (invkpoia); Positionen ohne
    /// Sammelauftragsstatus können aus der Liste vorbestellt werden.
    /// </summary>
    internal sealed class DDRVinvkpoia : DDRV000
    {
        public DDRVinvkpoia()
        {
            aSqlTabellen = new string[] { "bestkp", "bestkk", "ael", "adressen", "fffelder" };
        }

        /*
         * 1	Artikel-Id (aridnr)
         */
        protected override string fBuildSqlSelect()
        {
            int nArIdNr = fGetParameterValue<int>(1);

            // The inner join needs a header row for each position. The left joins keep positions
            // whose article or customer address is missing, and adname2 is then empty.
            string sSql = $@"
SELECT bpbelid, bpbeltyp, bpbelnr, bpposnr, bsdatum, bsstatkz, bssammstat, bpvkpreis, {DDTabIsnull.Ael_Arvkdez},
bswaehrung, bszb, bpgrund, bpstueck, {DDTabIsnull.Ael_Ardez}, bskundennr, ISNULL(adname2, '') AS adname2, bsbeakz
FROM bestkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestkp_Bestkk}
{DDTabJoin.LeftJoin_Bestkp_Ael}
{DDTabJoin.LeftJoin_Bestkk_Kunden}
{DDTabJoin.LeftJoin_Kunden_Adressen}
WHERE bpidnr = {SqlFuncString.CharExp(nArIdNr)}
AND bpmankey = {ExeStart.DDman.cAktiverMandant}
AND bpbeltyp = 'B'
AND bsstbear = 0
ORDER BY bsdatum, bpbelnr, bpposnr";
            return sSql;
        }
    }
}
