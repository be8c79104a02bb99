/*
 * Settles open invoice and credit-note positions against one credit amount. fSelect loads
 * positions of the active client that still have an open balance, filtered by the row's article
 * mark, project and date range, and adds a checkbox column xDel. fSpeichern runs one transaction:
 * it locks the headers of every selected row and spreads the credit over them in proportion to
 * each open balance. It then writes a log row and removes the settled rows from the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.DorteRex;
using pelveRel.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    /// <summary>
    /// Offene Rechnungen, die mit einer Gutschrift ausgeglichen werden sollen.
    /// </summary>
    internal sealed class DDFVinvkausgl : DDRFV000
    {
        /// <summary>
        /// ctor()
        /// </summary>
        public DDFVinvkausgl()
        :base()
        {
            //Die Programmversion, welche diesen Select benutzt, verweist auf die Daten der View ForView.
            //Für das Sperren werden hier die zu lockenden Tabellen benannt, so dass der Benutzer des physikalschen Speicherns das nicht muss.
            aSqlTabellen = new []{ "RECHKK", "RECHKP", "ADRESSEN",
                                                        "KUNDEN", "AEL", "AELSPRACH" };
        }


        //***********************************************************************************
        // Hinweis: Die Methoden fSelect und fSpeichern sind aus Gründen des schnellen Zugriffs NICHT als einzelne Datenbank-Queries programmiert.
        //***********************************************************************************

        //***********************************************************************************
        //***** Overrides ********************************************
        //SELECT => Suchbegriffe wurden vorher gesetzt und können hier in eine Where-Klausel gepackt werden
        /// <summary>
        /// Method fSelect()
        /// </summary>
        /// <param name="key">Reserved for special use</param>
        /// <returns>Returns Table</returns>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            //Params holen
            var tArt = oRow.GetString("tHerst");
            var tProj = oRow.GetString("tProj");

            // The start date is read as nullable and the end date as non-nullable, so only the
            // start of the range may be left empty.
            var tDatumVon = oRow.Field<DateTime?>("tDatumV");
            var tDatumBis = oRow.Field<DateTime>("tDatumB");

            // Only filled fields become conditions; the date condition is always added and all
            // parts are ANDed onto the fixed WHERE clause.
            var ecSuchbegriffe = new List<string>();
            if (!oRow.IsFieldEmpty("tHerst")) ecSuchbegriffe.Add("arkzselekt = " + SqlFuncString.CharExp(tArt, false));
            if (!oRow.IsFieldEmpty("tProj")) ecSuchbegriffe.Add("bpprojekt = " + SqlFuncString.CharExp(tProj, false));
            ecSuchbegriffe.Add(SqlFuncString.SqlWhereDatum("bsdatum", tDatumVon, tDatumBis, false, true));

            // xAbrechnen is the open amount per piece times the quantity. ardez becomes 0 when no
            // article matches, and at most 2 (or the configured maximum, if smaller) when arlewerk
            // is 1. The date column follows the same setting in both the column list and ORDER BY.
            var cSql = $@"
SELECT {DDconst.SelectionSqlColumnExpression},
bpstueck, bpekpreis, bpekpreis2, bpabrbasis, bpabrsoll, bpabrhaben, bpwaehrung,
CAST((bpabrsoll - bpabrhaben) * bpstueck as DEC(15,2)) AS xAbrechnen,
bpbeltyp, bpbelnr,
bpbelid, bpposnr, bpidnr,
bpekpreis2, bpprojekt,
{(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum AS bsdatum" : "bsdatum")},
kdnummer, {DDTabIsnull.Ael_ArtypAranummer},
'ardez' = CASE WHEN ael.ardez IS NULL THEN 0
               WHEN ael.arlewerk = 1 THEN {SqlFuncString.CharExp(Math.Min(2, ExeStart.DDve._ve002MaxZulDezimalst))}
               ELSE ael.ardez END,
arekdez, arvkdez, arkzselekt,
xArben = ( CASE bpzusben WHEN '' THEN ISNULL(aspben, arben) ELSE bpzusben END ),
adname2,
CAST(0 AS bit) as xDel
FROM rechkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Rechkp_Rechkk}
{DDTabJoin.LeftJoin_Rechkp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelek}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.InnerJoin_Rechkk_Kunden}
{DDTabJoin.InnerJoin_Kunden_Adressen}
WHERE bpbeltyp IN('F', 'G') AND bpmankey = {ExeStart.DDman.cAktiverMandant}
AND bsbeltyp IN('F', 'G') AND bsmankey = {ExeStart.DDman.cAktiverMandant}
AND bpabrbasis != 0 AND bpabrsoll - bpabrhaben != 0
AND bsstbear = 0
{ecSuchbegriffe.JoinToAnd(true)}
ORDER BY {(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum")}, xArtypAranummer
";
            var ve = DDRFreeSelect.bSuchToDataTable(cSql);
            SetExtendedProp(ve);
            return ve;
        }

        //Aufruf von FormEdit Speichern()
        //return key <= oTableView.Tag
        /// <summary>
        /// Method fSpeichern()
        /// </summary>
        /// <returns>Returns DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            // Clears every delete mark so that only rows settled in this call are removed at the
            // end.
            oTable.ReplaceAll(x => x.SetField("xDel", false));

            var ve = oTran.bConnect();
            // The same transaction name is used for the later commit and rollback.
            if (ve) ve = oTran.bTranBegin("rechkk_invkausgl");
            if (ve)
                foreach (var item in oTable.Where(x => x.GetBool("xselect")))
                {
                    // Each selected row's invoice header is locked before any update; the first
                    // failed lock stops the loop and leads to rollback.
                    ve = oTran.bLock("rechkk", "bsbelid = " + SqlFuncString.CharExp(item.GetInt("bpbelid")));
                    if (!ve) break;
                }

            if (ve)
            {
                var iVeSumme = oTable.AsEnumerable().Where(x => x.GetInt("xselect") == 1) //Selected
                                                    .Sum(oRow => oRow.GetDec("xAbrechnen"));    //Noch abzurechnen
                // key carries the credit amount to spread over the selection.
                var iGsBetrag = Convert.ToDecimal(key);
                // Example: credit 300 against a selected open total of 1200 gives a quote of 0.25.
                // With an open total of 0 the quote is 0, and a credit larger than the total is
                // capped at 1, so positions are settled at most in full.
                var iQuote = iVeSumme != 0 ? iGsBetrag / iVeSumme : 0;
                if (iQuote > 1) iQuote = 1;

                foreach (var item in oTable.Where(x => x.GetBool("xselect")))
                {
                    var iBelId = item.GetInt("bpbelid");
                    var iPosnr = item.GetInt("bpposnr");
                    var iBelNr = item.GetInt("bpbelnr");
                    var cBelNr = item.GetString("bpbeltyp") + iBelNr.FormatNumberToString(9, 0);

                    // Continuing the example: a row with xAbrechnen 400 and bpstueck 3 gets 100.00
                    // in total and 33.33 per piece, each rounded to two places away from zero.
                    var dPosEurE = Math.Round(item.GetDec("xAbrechnen") * iQuote, 2, MidpointRounding.AwayFromZero);
                    var iPosEurF = Math.Round(dPosEurE / item.GetDec("bpstueck"), 2, MidpointRounding.AwayFromZero);

                    // The document history is written before the amounts change; a failure here or
                    // in the update stops the loop.
                    ve = BfAbw.Vk_BelegHistorie(cBelNr, iBelId, 0);
                    if (ve)
                    {
                        var cSql = $@"
UPDATE rechkp
SET bpabrhaben = bpabrhaben + {SqlFuncString.CharExp(iPosEurF)}
WHERE bpbelid = {SqlFuncString.CharExp(iBelId)}
AND bpposnr = {SqlFuncString.CharExp(iPosnr)}
UPDATE rechkk
SET bsabrhaben = bsabrhaben + {SqlFuncString.CharExp(dPosEurE)}
WHERE bsbelid = {SqlFuncString.CharExp(iBelId)}";

                        // The position gets the per-piece amount, because its open balance counts
                        // per piece; the header gets the position total.
                        ve = oTran.bSql(cSql);
                        if (ve)
                        {
                            item.SetField("xDel", true);
                        }
                        else break;
                    }
                    else break;
                }

                // Logs one summary row with the selected open total and the credit amount, only
                // when every position was updated.
                if (ve)
                {
                    string cSql2 = $@"
INSERT INTO prvkausgl(pjmankey, pjbetrag, pjausgl, pjwsdatum, pjwszeit, pjwsname)
VALUES(
{ExeStart.DDman.cAktiverMandant},
{SqlFuncString.CharExp(iVeSumme)},
{SqlFuncString.CharExp(iGsBetrag)},
{DDsql.fSysDateC()},
{DDsql.fSysTimeC()},
{SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)})";
                    ve = oTran.bSql(cSql2);
                }

                // Settled rows leave the table before the commit runs.
                if (ve)
                    oTable.DeleteFor(x => x.GetBool("xDel"));
            }

            if (ve)
                ve = oTran.bTranCommit("rechkk_invkausgl");

            // Any failed step, including the commit itself, rolls back the whole transaction.
            if (!ve) oTran.bTranRollback("rechkk_invkausgl");

            // Disconnect runs on every path, whether committed or rolled back.
            oTran.bDisConnect();

            return ve;
        }
    }
}
