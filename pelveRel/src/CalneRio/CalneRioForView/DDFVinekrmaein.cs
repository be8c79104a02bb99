/*
 * Searches supplier order positions that have no RMA number yet, filtered by article, supplier or
 * document number, and stores an RMA reference on one position. fSpeichern opens its own
 * connection and transaction and locks the head. It then runs Ek_BelegHistorie and may copy the
 * supplier's lfsanummer into the head. Finally it writes the RMA number and due date, clears the
 * head status and commits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using garraTro;
using pelveRel.Linq;
using pelveRel.DorteRex;
using fenvoBex;
using priteTor;

namespace pelveRel.CalneRio.CalneRioForView
{
    // Ersatzteil-Reklamations-Vorschläge >> Speichern
    // ACHTUNG: Nur als Beispiel im Batch
    internal sealed class DDFVinekrmaein : DDRFV000
    {
        public DDFVinekrmaein()
        {
            aSqlTabellen = new string[] { "BESTLP", "BESTLK", "AEL", "LIEF", "ADRESSEN", "SERIEN" };
        }

        /// <summary>
        /// Positionen suchen zu einer Reklamations Referenz Nummer
        /// 
        /// ACHTUNG: Nur als Beispiel im Batch
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            // Each filled search field adds one condition, and JoinToAnd combines them into the
            // WHERE clause below.
            var parts = new List<string>();
            if (!oRow.IsFieldEmpty("tAelId"))
            {
                parts.Add($"lpidnr = {SqlFuncString.CharExp(oRow["tAelId"])}");
            }
            if (!oRow.IsFieldEmpty("tLiefId"))
            {
                parts.Add($"lfnummer = {SqlFuncString.CharExp(oRow["tLiefId"])}");
            }
            if (!oRow.IsFieldEmpty("tBelNr"))
            {
                parts.Add($"lpbelnr = {SqlFuncString.CharExp(oRow["tBelNr"])}");
            }

            string protokoll = $@"
SELECT {DDconst.SelectionSqlColumnExpression},
lpstueck, lpekpreis, lpwaehrung,
lpbeltyp, lpbelnr, lpkdbeltyp, lpkdbelnr,
lpbelid, lpposnr, lpidnr, lprmanr, lfrmaantr, lfrmaadr,
{(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "lbedatum AS lbdatum" : "lbdatum")},
lbstatkz, lbhinweis, lfnummer, ardez, 
{DDTabIsnull.Ael_ArtypAranummer},
{DDTabIsnull.Adressen_Bestlp_xArben},
adname2,
{DDTabIsnull.Serien_Sesernr}
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
{DDTabJoin.InnerJoin_Bestlp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.InnerJoin_Bestlk_Lief}
{DDTabJoin.InnerJoin_Lief_Adressen}
{DDTabJoin.LeftJoin_Bestlp_Serien_rma}
WHERE lpbeltyp IN('C', 'D') AND lpmankey = {ExeStart.DDman.cAktiverMandant}
AND lbbeltyp IN('C', 'D') AND lbmankey = {ExeStart.DDman.cAktiverMandant}
AND lprmanr = ''
AND lfrmaantr > 0
{parts.JoinToAnd(true)}
ORDER BY {(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "lbedatum" : "lbdatum")}, xArtypAraNummer";

            var retVal = DDRFreeSelect.bSuchToDataTable(protokoll);
            SetExtendedProp(retVal);
            return retVal;
        }

        /// <summary>
        /// Speichern der Referenz Number für diese Position >> ACHTUNG: Nur als Beispiel im Batch
        /// </summary>
        /// <param name="key">rma_referenz_number</param>
        /// <param name="oRow">identified on : pos_id</param>
        /// <returns></returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            var retval = new DDretBool(true);

            // When the row has no RMA number, nothing is opened or written and true is returned.
            string lieferscheinNr = oRow.Field<string>("lprmanr");
            if (!string.IsNullOrWhiteSpace(lieferscheinNr))
            {
                // A local write connection is used, so this save does not share a transaction with
                // oTran members.
                BfSqlWrite oTran = new BfSqlWrite("oTran");
                retval = oTran.bConnect();

                int belId = oRow.Field<int>("lpbelid");
                if (retval)
                {
                    retval = oTran.bTranBegin("bestlk");
                    if (retval)
                    {
                        retval = oTran.bLock("bestlk", $"lbbelid = {SqlFuncString.CharExp(belId)}");
                    }
                }

                if (retval)
                {
                    retval = BfEk.Ek_BelegHistorie(belId);
                }

                if (retval)
                {
                    string sql = $@"
SELECT lbsanummer, lfsanummer
FROM bestlk WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlk_Lief}
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";

                    // The head and supplier numbers are read through DDRFreeSelect rather than the
                    // write connection. A failed read becomes the error result and stops the later
                    // steps.
                    var retValEx = DDRFreeSelect.bSuchToDataTable(sql, "nummer");
                    if (retValEx.elOk)
                    {
                        var oRow3 = retValEx.fGetTopOne();
                        // The head takes the supplier's lfsanummer only when its own lbsanummer
                        // counts as empty and differs from it. For example, an empty head number
                        // with supplier number 5 becomes 5, while a head that already has a number
                        // is left unchanged.
                        if (oRow3 != null && oRow3.IsFieldEmpty("lbsanummer")
                            && !(oRow3.Field<int>("lbsanummer") == oRow3.Field<int>("lfsanummer")))
                        {
                            sql = $@"
UPDATE bestlk
SET lbsanummer = {SqlFuncString.CharExp(oRow3.Field<int>("lfsanummer"))}
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";
                            retval = oTran.bSql(sql);
                        }
                    }
                    else
                        retval = retValEx.fErrToRetBool();
                }

                if (retval)
                {
                    // The due date is now plus the configured days, time of day included. The head
                    // status is cleared in the same batch.
                    string sql = $@"
UPDATE bestlp
SET lprmanr  = {SqlFuncString.CharExp(lieferscheinNr)},
    lptermin = {SqlFuncString.CharExp(DateTime.Now.AddDays(ExeStart.DDve._ve036Anz_Tage_Terminvorschlag_Ruecks))} 
WHERE lpbelid = {SqlFuncString.CharExp(belId)}
AND lpposnr = {SqlFuncString.CharExp(oRow.Field<int>("lpposnr"))}
UPDATE bestlk
SET lbstatkz = '' 
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";

                    retval = oTran.bSql(sql);
                }

                // The commit runs only when every step succeeded; any failure rolls back. The
                // connection is closed in both cases.
                if (retval)
                {
                    retval = oTran.bTranCommit("bestlk");
                }

                if (!retval)
                {
                    oTran.bTranRollback("bestlk");
                }


                oTran.bDisConnect();
            }

            return retval;
        }
    }


}
