/*
 * Lists positions of 'L' documents with bpgrund R, T or B that are not yet fully received, with
 * customer and supplier names and the serial number, plus the received quantity as xWeCount.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Werksaufträge für Wareneingang lt. Browse 'WerkOaFürWe'.</summary>
    internal sealed class DDRVliwerk : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVliwerk()
        {
            aSqlTabellen = new string[]
            {
                "BESTKP","BESTLP","SERIEN","LIEF","ADRESSEN","BESTKK","KUNDEN","BESTW"
            };
        }

        /// <summary>Liefert fBuildSqlSelect.</summary>
        protected override string fBuildSqlSelect()
        {
            // With _ve875EinkaufMandantenuebegreifend set, the bpmankey condition is empty, so
            // positions of any bpmankey are listed.
            string strBest = ExeStart.DDve._ve875EinkaufMandantenuebegreifend ? string.Empty : "AND bpmankey = " + ExeStart.DDman.cAktiverMandant;

            // strWhere is a correlated subquery, not a WHERE clause: it sums lpstueck of 'C'
            // positions whose lpkd fields point back to the current bestkp row. It is used both as
            // xWeCount and in the filter. Example: bpstueck 10 with receipts of 4 and 3 gives 7,
            // so the position is listed; once 10 have been received it drops out.
            string strWhere = @"
SELECT SUM(lpstueck) FROM bestlp WITH(NOLOCK)
WHERE lpkdbelnr = bestkp.bpbelnr AND lpkdbeltyp = bestkp.bpbeltyp
AND lpkdposnr = bestkp.bpposnr and lpbeltyp = 'C'
AND lpkdbelman = bestkp.bpmankey
";

            // A position stays listed while its received quantity is below the ordered quantity;
            // with no receipts the sum counts as 0, so a completely open position is listed.
            string ret = @"
SELECT bsbeltyp, bsbelnr, bsdatum, bskundennr, adressen.adname2, bpstueck,
ISNULL(xLa.adname2, SPACE(60)) as xLfName2,
bsenders, bsendelf, bsbelid, bsmankey, bskdmankey,
bpposnr, bpptext, " + DDTabIsnull.Serien_Sesernr + @", ardez,
ISNULL((" + strWhere + @"), 0) AS xWeCount,
bwtext1, bwtext2, bwtext3, bpzusatzrs
FROM bestkp WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Bestkp_Bestkk + @"
" + DDTabJoin.LeftJoin_Bestkk_Bestw + @"
" + DDTabJoin.InnerJoin_Bestkk_Kunden + @"
" + DDTabJoin.InnerJoin_Kunden_Adressen + @"
" + DDTabJoin.LeftJoin_Bestkp_Serien + @" AND sestorno = ' '
LEFT JOIN lief WITH(NOLOCK) ON lfnummer = bsendelf AND lfmankey = bsendelfmn
LEFT JOIN adressen as xLA WITH(NOLOCK) on lfadnummer = xLa.adnummer
" + DDTabJoin.LeftJoin_Bestkp_Ael + @"
WHERE bsbeltyp = 'L' AND bpgrund in('R','T','B')
" + strBest + @"
AND ISNULL((" + strWhere + @"), 0) < bpstueck
ORDER BY bsbeltyp, bsbelnr
";

            return ret;
        }
    }
}
