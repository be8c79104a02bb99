/*
 * Lists the open supplier order lines for one article together with the open transfer documents
 * that feed the workstation's stock location, as one UNION query. Configuration flags decide which
 * purchase price and supplier name the columns show. The flag for all clients removes the client
 * filter from the order half only. After loading, fTableKalkulieren converts prices in a foreign
 * currency into the client currency in ff_xEkEur.
 */
#region using directives

using System;
using System.Data;
using dnI18n.Properties;
using pelveRel.DorteRex.DDRForView;
using ExeStart;
using zaldeTra;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVinvkpolb: DDRV000 {

        public DDRVinvkpolb() {
            aSqlTabellen = new string[] {  "bestlp", "bestlk", "ael", "adressen", "fffelder" };
        }
        protected override string fBuildSqlSelect() {
            // Parameter 1 is the article number, and both halves of the UNION use it.
            int    elWert1 = fGetParameterValue<int>(1);

            bool   alle = false;
            // When true, the order half is not limited to the active client.
            fGetLookUpValueIfValid<bool>("xAlleMand", out alle);

            string sEkPreis = String.Empty;
            // Hidden prices become 0.00. Shown prices are either the cost with markup or the plain
            // purchase price, and the licence check below overrides both with the plain purchase
            // price.
            if (ExeStart.DDve._ve055AnzeigeEKBestellungenEKPreisAnz == true) {
                if (ExeStart.DDve._ve1417VkInEkMitAufschlagAnzeigen == true) {
                    sEkPreis = " lpkalkek as lpekpreis, lpkalkek as ff_xEkEur,";
                }
                else {
                    sEkPreis = " lpekpreis as lpekpreis, lpekpreis as ff_xEkEur,";
                }
            }
            else {
                sEkPreis = " 0.00 as lpekpreis, 0.00 as ff_xEkEur,";
            }
            if (ExeStart.DDdspath.LizLeft("IXTELOR")) {
                sEkPreis = " lpekpreis as lpekpreis, lpekpreis as ff_xEkEur,";
            }

            // Both UNION halves must list the same columns in the same order, so a hidden name
            // still yields an empty adname2 column, matching the '' in the second half.
            string sLiefInColumn = String.Empty;
            if (ExeStart.DDve._ve054AnzeigeEKBestellungenNameLief == true) {
                sLiefInColumn = " adname2,";
            }
            else {
                sLiefInColumn = " '' as adname2,";
            }

            string ceJoinBestlkLief = " \r\n" + DDTabJoin.InnerJoin_Bestlk_Lief + "\r\n" + DDTabJoin.InnerJoin_Lief_Adressen;

            // {0} always yields a column named lbdatum, which the currency conversion later reads.
            // An order line is open when ordered pieces exceed the sum of the five booked
            // quantities. Example: 10 ordered with 4 received leaves 6, so the line is listed.
            string ceSel = String.Format(@"
 SELECT lbliefnr, lbbeakz, lbbearb,
 {0} 
 lbtext, lpstueck, lpgrund,
lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst as xWe,
(lpbeltyp + cast(lpbelnr as char(10))) as xBelTypNr,
{1}
lpwaehrung, lpukurs, lpueinh, lptermin, lptermart, lpkdbelnr,
lpkdbeltyp, lpbeltyp, lpbelnr, lpbelid,lpmankey,
ardez, arekdez
FROM bestlp WITH(NOLOCK)
{2}
{3}
{4}
WHERE 
lpidnr = {5}
{6}
AND lpbeltyp = 'B'
AND (lpstueck - (lpteilst + lpbest2 + lpbestwe + lpresbst + lpfakbst) > 0)
UNION SELECT
0 AS lbliefnr,
akbeakz AS lbbeakz, '' AS lbbearb,  akdatum AS lbdatum, '' AS lbtext,
apstueck AS lpstueck, apgrund AS lpgrund, 0 AS xWe, 
(akbeltyp + CAST(akbelnr AS CHAR(10))) AS xBelTypNr,
0.00 AS lpekpreis, 
0.00 AS ff_xEkEur, '' AS adname2, '' AS lpwaehrung, 1 AS lpukurs,
1 AS lpueinh, akdatum AS lptermin, '' AS lptermart, apubelnr AS lpkdbelnr,
apubeltyp AS lpkdbeltyp, akbeltyp AS lpbeltyp, akbelnr AS lpbelnr,
0 AS lpbelid, apmankey AS lpmankey, ardez, arekdez
FROM lagerp WITH(NOLOCK)
{7}
{8}
WHERE 
apidnr = {9}
AND akbeltyp = 'U' AND akstbear = 0
AND apstueck > 0
AND akzulager = {10}
AND apmankey = {11}
ORDER BY lptermin DESC
",  ExeStart.DDve._ve655VKSuchenBelegeEdatum == true ? "lbedatum as lbdatum," : "lbdatum,", sEkPreis + sLiefInColumn,
 DDTabJoin.InnerJoin_Bestlp_Bestlk , DDTabJoin.LeftJoin_Bestlp_Ael, ceJoinBestlkLief, SqlFuncString.CharExp(elWert1),
 (alle ? "" : " AND lpmankey = " + ExeStart.DDman.nAktiverMandant.ToString()), DDTabJoin.InnerJoin_Lagerp_Lagerk, DDTabJoin.LeftJoin_Lagerp_Ael,
 SqlFuncString.CharExp(elWert1), SqlFuncString.CharExp(ExeStart.DDws._wslager, false), ExeStart.DDman.nAktiverMandant);


            return ceSel;
        }

        protected override void fTableKalkulieren(ref DataTable oTable) {
            // A row without a currency counts as client currency. Only nonzero prices in another
            // currency are converted, using the row's date, rate and unit columns. Every other row
            // keeps the ff_xEkEur value from the query.
            foreach (DataRow dr in oTable.AsEnumerable()) {
                string ceWaehrung = (string.IsNullOrWhiteSpace(dr.Field<string>("lpwaehrung"))) ? ExeStart.DDve._ve006Waehrungskuerzel : dr.Field<string>("lpwaehrung");
                if (dr.Field<decimal>("lpekpreis") != 0 && ceWaehrung != ExeStart.DDve._ve006Waehrungskuerzel) {
                    dr["ff_xEkEur"] = bfBelInfo.RowBetragToMandWaeh(dr, "lpekpreis", "lpwaehrung", "lbdatum", "lpukurs", "lpueinh");
                }
            }
        }
    }
}
#nullable disable
