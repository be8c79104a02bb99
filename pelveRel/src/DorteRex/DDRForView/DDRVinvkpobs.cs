/*
 * Builds the SQL text of the customer-position list for one article. It reads the article's
 * positions in rechkp with their header, article and customer address, for the active client and
 * the document types fBelTypen returns. A derived read can change three things through the virtual
 * members: which parameter holds the customer number, the extra columns and the type list. The
 * query itself stays the same.
 */
using System;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Kundenpositionen (invkpobs): die Rechnungs- und Gutschriftspositionen eines Artikels im
    /// gewählten Zeitraum, auf Wunsch nur die eines Kunden.
    /// </summary>
    internal class DDRVinvkpobs : DDRV000
    {
        public DDRVinvkpobs()
        {
            aSqlTabellen = new string[] { "rechkp", "rechkk", "ael", "adressen", "fffelder" };
        }

        /// <summary>The parameter that holds the customer number.</summary>
        protected virtual int nKdNummerParameter => 4;

        /// <summary>The columns shown beside the invoice fields.</summary>
        protected virtual string cZusatzFelder => "bpgrundgr, bpaltern,";

        /// <summary>Rechnung, Werkrechnung, Gutschrift und Werkgutschrift.</summary>
        protected virtual string fBelTypen() => "'F', 'M', 'G', 'N'";

        /*
         * 1	Artikel-Id (aridnr)
         * 4	Kundennummer, 0 = alle Kunden
         * Suchfelder: DatumVon, DatumBis, xAlleKunden
         */
        protected override string fBuildSqlSelect()
        {
            int nArIdNr = fGetParameterValue<int>(1);
            int nKdNummer = fGetParameterValue<int>(nKdNummerParameter);
            // The same field filters the date range and leads the sort order, so the list is
            // ordered by the date it was filtered on.
            string cDatumFeld = ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum";

            List<string> lstWhere = new();
            fGetLookUpValueIfValid("DatumVon", out DateTime? vonDatum);
            fGetLookUpValueIfValid("DatumBis", out DateTime? bisDatum);
            lstWhere.Add(SqlFuncString.SqlWhereDatum(cDatumFeld, vonDatum, bisDatum, false, true));

            fGetLookUpValueIfValid("xAlleKunden", out bool alleKunden);
            // The customer condition is added only when a customer number was passed and
            // xAlleKunden is not set. For example, number 1200 with xAlleKunden false adds a
            // bskundennr condition for 1200, while 0 or a set xAlleKunden shows every customer.
            if (nKdNummer != 0 && !alleKunden)
            {
                lstWhere.Add($"bskundennr = {SqlFuncString.CharExp(nKdNummer)}");
            }

            // xRohProz is the margin on the sale price in percent: with bpvkpreis 80 and bpekpreis
            // 60 it is (80 - 60) * 100 / 80 = 25.00. A sale price of 0 gives 0 instead of dividing
            // by zero. The inner join drops positions without a header row.
            string sSql = $@"
SELECT bpbelid, bpbelnr, bpbeltyp, bpposnr, bsdatum, bsedatum, bsbeakz, bpgrund, {cZusatzFelder}
bpstueck, {DDTabIsnull.Ael_Ardez}, bpvkpreis, {DDTabIsnull.Ael_Arvkdez}, bpwaehrung,
bpekpreis AS xEkpreis,
CAST(CASE WHEN bpvkpreis = 0 THEN 0 ELSE ROUND((bpvkpreis - bpekpreis) * 100 / bpvkpreis, 2) END AS DECIMAL(15, 2)) AS xRohProz,
bskundennr, ISNULL(adname2, '') AS adname2
FROM rechkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Rechkp_Rechkk}
{DDTabJoin.LeftJoin_Rechkp_Ael}
{DDTabJoin.LeftJoin_Rechkk_Kunden}
{DDTabJoin.LeftJoin_Kunden_Adressen}
WHERE bpidnr = {SqlFuncString.CharExp(nArIdNr)}
AND bpmankey = {ExeStart.DDman.cAktiverMandant}
AND bpbeltyp IN ({fBelTypen()})
AND bsstbear = 0
{lstWhere.JoinToAnd(true)}
ORDER BY {cDatumFeld} DESC, bpbelnr DESC, bpposnr";
            return sSql;
        }
    }
}
