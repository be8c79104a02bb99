/*
 * Loads the sale positions of one customer from rechkp with their headers, filtered by a start
 * date and optionally by a document number. For each position the query also sums the quantities
 * already returned through two kinds of follow-up documents. The rows are then adjusted in memory:
 * the returned quantities are added together, a prefix is put before the description, and a
 * rounded line total is computed. A second query then reads the positions of the document of the
 * last processed row, passing the name tmpPos.
 */
#region using directives

using System;
using System.Data;
using System.Linq;
using pelveRel.DorteRex.DDRForView;
using zaldeTra;
using ExeStart;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlikdrg: DDRV000 {
        public DDRVlikdrg() {
            aSqlTabellen = new string[] { "rechkk", "rechkp", "rechw", "bestkk", "bestkp", "bestw", "ael" };
        }
        protected override DDretDataTable fBuildAndSelect() {
            // Parameter 1 is the customer number. Parameter 3 is a document number, where 0 means
            // no filter.
            int elKundenNr = fGetParameterValue<int>(1);
            dynamic oBelNr = fGetParameterValue<int>(3);
            string ceBelIds = string.Empty;

            DateTime dDatumAb;
            // dDatumAb is the lower bound for bsdatum.
            fGetLookUpValueIfValid<DateTime>("DatumAb", out dDatumAb);

            string ceDatum = " and bsdatum >= " + SqlFuncString.CharExp((DateTime?)dDatumAb, false);

            // A document number of 0 adds no condition.
            string ceBelNr = oBelNr == 0 ? string.Empty : (string)("and bsbelnr = " + SqlFuncString.CharExp(oBelNr));

            // Two correlated subqueries sum the pieces of follow-up documents, type 'M' in rechkk
            // and type 'L' in bestkk. These refer back to this document through bwausr and
            // bwausrtyp and to this position through bpuposnr. ISNULL turns "no match" into 0, and
            // XGESAMMTPREIS is a 0 placeholder filled later.
            string ceSel = "\r\n SELECT bpbeltyp, bpbelnr, bpbelid, bsgara, bsdatum, bsversend, bszb, bpstueck, bpmgut, "
                + "\r\n bpvkpreis, bpwaehrung, bpposnr, bpgrund, bpgrundgr, arben as xArben, ardez, arvkdez, ISNULL((SELECT sum(bpstueck) as xCount"
                + "\r\n FROM rechkk as xWaK WITH(NOLOCK)"
                + "\r\n INNER JOIN rechkp as xWaP WITH(NOLOCK) ON xWaK.bsbelid = xWaP.bpbelid"
                + "\r\n INNER JOIN rechw as xWaW WITH(NOLOCK) ON xWaK.bsbelid = xWaW.bwbelid"
                + "\r\n WHERE xWaK.bsmankey = " + ExeStart.DDman.cAktiverMandant
                + "\r\n AND xWaW.bwausr = rechkk.bsbelnr"
                + "\r\n AND xWaW.bwausrtyp = rechkk.bsbeltyp"
                + "\r\n AND xWaK.bsbeltyp = 'M' and xWaP.bpgrund in('R', 'T', 'B')"
                + "\r\n AND xWaK.bskundennr = rechkk.bskundennr"
                + "\r\n AND xWaK.bsstbear = 0"
                + "\r\n AND xWaP.bpuposnr = rechkp.bpposnr"
                + "\r\n ), 0) as xWerkRg,"
                + "\r\n ISNULL((SELECT sum(bpstueck) as xCount"
                + "\r\n FROM bestkk as xWaK WITH(NOLOCK)"
                + "\r\n INNER JOIN bestkp as xWaP WITH(NOLOCK) ON xWaK.bsbelid = xWaP.bpbelid"
                + "\r\n INNER JOIN bestw as xWaW WITH(NOLOCK) ON xWaK.bsbelid = xWaW.bwbelid"
                + "\r\n WHERE xWaK.bsmankey = " + ExeStart.DDman.cAktiverMandant
                + "\r\n AND xWaW.bwausr = rechkk.bsbelnr"
                + "\r\n AND xWaW.bwausrtyp = rechkk.bsbeltyp"
                + "\r\n AND xWaK.bsbeltyp = 'L' and xWaP.bpgrund in('R', 'T', 'B')"
                + "\r\n AND xWaK.bskundennr = rechkk.bskundennr"
                + "\r\n AND xWaK.bsstbear = 0"
                + "\r\n AND xWaP.bpuposnr = rechkp.bpposnr"
                + "\r\n ), 0) as xWerkWa,"
                + "\r\n cast(0 as decimal) as XGESAMMTPREIS --GesammtPreis"
                + "\r\n FROM rechkp WITH(NOLOCK)"
                + "\r\n " + DDTabJoin.InnerJoin_Rechkp_Rechkk
                + "\r\n " + DDTabJoin.LeftJoin_Rechkp_Ael
                + "\r\n WHERE bpidnr = 68 "
                + "\r\n AND bpmankey = " + ExeStart.DDman.cAktiverMandant + " --Unbekannt bpidnr"
                + "\r\n AND bpgrund in(' ', '+', 'A', 'R', 'T') and bpstueck > 0"
                + "\r\n AND bpbeltyp in('F', 'M', 'G', 'N') and bsstbear = 0"
                + "\r\n AND bpkundennr = " + SqlFuncString.CharExp(elKundenNr)
                + "\r\n" + ceBelNr + " " + ceDatum
                + "\r\n ORDER BY bptime";

            DDretDataTable oRt = DDRFreeSelect.bSuchToDataTable(ceSel, "cLiForm");

            if (oRt.elOk) {
                foreach (DataRow oRow in oRt.fGetDataTable().AsEnumerable()) {
                    // xWerkRg becomes the total of both kinds: for example 2 + 1 = 3. xWerkWa
                    // keeps its own value.
                    oRow["xWerkRg"] = oRow.Field<decimal>("xWerkRg") + oRow.Field<decimal>("xWerkWa");
                    // One _wskompzug character is added when bpgrund is "+", "-" or "U", and
                    // another when bpgrundgr is "+". Up to two characters therefore come before
                    // the description.
                    oRow["xArben"] = ("+-U".Contains(oRow.Field<string>("bpgrund")) ? ExeStart.DDws._wskompzug.ToString() : string.Empty)
                                   + ("+".Contains(oRow.Field<string>("bpgrundgr")) ? ExeStart.DDws._wskompzug.ToString() : string.Empty)
                                   + oRow.Field<string>("xArben");
                    // Math.Round uses round-half-to-even, so a price of 1.25 times 0.5 pieces
                    // gives 0.625, which becomes 0.62.
                    oRow["XGESAMMTPREIS"] = Math.Round(oRow.Field<decimal>("bpvkpreis") * oRow.Field<decimal>("bpstueck"), 2);
                    // This is overwritten on each row, so only the last row's document id remains.
                    ceBelIds = oRow.Field<int>("bpbelid").ToString();
                }

                // With no rows, "-1" keeps the IN list from being empty.
                if (string.IsNullOrWhiteSpace(ceBelIds)) {
                    ceBelIds = "-1";
                }

                // xArben falls back from the position's extra description to the article
                // description, then to a configured group name chosen by bpgrtyp ('L', 'E' or any
                // other value).
                string cePosSel = "\r\n SELECT rechkp.*,"
                    + "\r\n CAST(bpptext as CHAR(254)) as xPtext,"
                    + "\r\n ISNULL(artyp, ' ') as artyp,"
                    + "\r\n ISNULL(aranummer, ' ') as aranummer,"
                    + "\r\n 'xArben' = CAST(case when bpzusben <> ' ' then bpzusben"
                    + "\r\n   when not ael.arben is NULL then ael.arben"
                    + "\r\n   when bpgrtyp = 'L' then " + SqlFuncString.CharExp(ExeStart.DDve._ve198BenManLeistungGruppen, false)
                    + "\r\n   when bpgrtyp = 'E' then " + SqlFuncString.CharExp(ExeStart.DDve._ve025BenManETGruppen, false)
                    + "\r\n   else " + SqlFuncString.CharExp(ExeStart.DDve._ve024BenManArtikelGruppen, false) + " end as VARCHAR(150)),"
                    + "\r\n " + DDTabIsnull.Ael_Ardez + ","
                    + "\r\n arvkdez,"
                    + "\r\n (artyp + aranummer) AS xArtypAranummer"
                    + "\r\n FROM rechkp WITH(NOLOCK)"
                    + "\r\n " + DDTabJoin.LeftJoin_Rechkp_Ael
                    + "\r\n WHERE bpbelid in (" + ceBelIds + ")"
                    + "\r\n ORDER by bpbelid, bpposnr";

                DDRFreeSelect.bSuchToDataTable(cePosSel, "tmpPos");
            }

            // The table is returned with its recalculated rows, so the select runs only once.
            return oRt;
        }
    }
}
#nullable disable
