/*
 * Proposes order positions for a supplier RMA request and marks their documents as reclaimed. The
 * params fSelect lists C and D positions of suppliers with lfrmaantr set whose head status and RMA
 * number are empty, and the table fSelect refreshes each row's RMA number. fSpeichern with key
 * Speichern connects the private _oTran, begins a transaction, locks the head and sets status R;
 * that transaction stays open until a later call with Commit or Rollback ends it. The table
 * overload of fSpeichern instead writes one collective number to all rows, in its own transaction
 * on oTran.
 */
using System;
using System.Linq;
using System.Data;
using garraTro;
using pelveRel.Linq;
using pelveRel.DorteRex;
using fenvoBex;

namespace pelveRel.CalneRio.CalneRioForView
{
    // Ersatzteil-Reklamations-Vorschläge >> Anzeigen
    internal sealed class DDFVinekrmaantr : DDRFV000
    {
        /// <summary>
        /// Write connection owned by this view. It carries one transaction across separate
        /// Speichern, Commit and Rollback calls, which is why the row overload of fSpeichern uses
        /// it instead of oTran.
        /// </summary>
        private readonly BfSqlWrite _oTran = new BfSqlWrite("oTran");

        public DDFVinekrmaantr()
        {
            aSqlTabellen = new string[] { "BESTLP", "BESTLK", "AEL", "ADRESSEN", "LIEF"};
        }

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // Mandant setzen > DDFVieinekrmaantr.fSelect()
            string findingBelId = parameter != null && parameter.Length > 0 ? parameter[0] : string.Empty;

            string sqlFilterBelId;
            string sqlSort;
            if (string.IsNullOrWhiteSpace(findingBelId))
            {
                sqlFilterBelId = string.Empty;
                sqlSort = "lbliefnr, lbsanummer, xArtypAranummer";
            }
            else
            {
                sqlFilterBelId = $" AND lbliefnr = {SqlFuncString.CharExp(findingBelId)} AND lbmankey = {ExeStart.DDman.cAktiverMandant} AND lpliefnr = {SqlFuncString.CharExp(findingBelId)}";
                sqlSort = "xArtypAranummer";
            }

            // Only positions whose head status and RMA number are both empty are listed, and only
            // for suppliers with lfrmaantr above zero.
            string protocol = $@"
SELECT 
lpstueck, lpekpreis, lpwaehrung,
lpbeltyp, lpbelnr, lpkundennr,
lpkdbeltyp, lpkdbelnr, lpbelid, 
lbhinweis, lpposnr, lprmanr,
lbliefnr, lbsanummer, lbtext, 
lbstatkz, {DDTabIsnull.Ael_ArtypAranummer}, 
ardez, lfrmaantr, lfrmaadr,
{DDTabIsnull.Adressen_Bestlp_xArben},
adname2
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
{DDTabJoin.LeftJoin_Bestlp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.LeftJoin_Bestlk_Lief}
{DDTabJoin.LeftJoin_Lief_Adressen}
WHERE lpbeltyp IN('C', 'D') AND lfrmaantr > 0 AND lbstatkz = '' AND lprmanr = '' {sqlFilterBelId}
AND lpmankey = {ExeStart.DDman.cAktiverMandant}
ORDER BY {sqlSort}";


            var retVal = DDRFreeSelect.bSuchToDataTable(protocol);
            SetExtendedProp(retVal);
            return retVal;
        }

        public override DDretDataTable fSelect(string key, DataTable oTable)
        {
            // Ersatzteil-Reklamations-Vorschläge >> Prüfen auf doppelte Sendungen
            if (oTable.Rows.Count > 0)
            {
                var fSuch = new BfSqlRead("oSuch");
                var retVal = fSuch.bConnect();
                if (retVal)
                {
                    foreach (DataRow oRow in oTable.Rows)
                    {
                        string sql = $@"
SELECT lpmahnsp, lpmahnspb, lprmanr, lbhinweis
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
WHERE lpbelid = {SqlFuncString.CharExp(oRow.GetInt("lpbelid"))}
AND lpposnr = {SqlFuncString.CharExp(oRow.GetInt("lpposnr"))}";

                        var retValEx = fSuch.bSuchToDataTable(sql);
                        if (retValEx.elOk)
                        {
                            if (retValEx.enCount > 0)
                            {
                                // Only the RMA number is copied back, so a row that got one after
                                // loading shows it before being sent again. A position that is no
                                // longer found keeps its value.
                                oRow["lprmanr"] = retValEx.fGetTopOne()["lprmanr"];
                            }
                        }
                        else
                        {
                            fSuch.bDisConnect();
                            return retValEx;
                        }
                    }
                    fSuch.bDisConnect();
                }
                else
                    return retVal.fErrToRetDataTable();
            }

            // The rows were changed in place, and the same table is returned with its row count.
            return new DDretDataTable(oTable.Rows.Count, oTable);
        }

        /// <summary>
        /// Bestelliste >> Bearbeitung der Auswahl, nur _Setzen Status Reklamiert
        /// </summary>
        /// <param name="key">Speichern, Commit, Rollback</param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            DDretBool retVal;
            // Speichern falls through to connect and lock. Commit and Rollback end the transaction
            // a previous Speichern left open, then disconnect, and any other key throws. Matching
            // ignores case, so "commit" also works.
            switch (key.ToUpper())
            {
                case "SPEICHERN":
                    break;
                case "COMMIT":
                    retVal = _oTran.bTranCommit("bestlk");
                    // A failed commit is followed by a rollback before disconnecting.
                    if (!retVal)
                    {
                        _oTran.bTranRollback("bestlk");
                    }
                    _oTran.bDisConnect();
                    return retVal;
                case "ROLLBACK":
                    retVal = _oTran.bTranRollback("bestlk");
                    _oTran.bDisConnect();
                    return retVal;
                default:
                    throw new System.MissingMethodException("Nur Speicherm, Commit & Rollback implementiert!");
            }

            // Connect, begin, lock the head, Ek_BelegHistorie and the status update each run only
            // if the previous step succeeded.
            retVal = _oTran.bConnect();
            if (retVal)
            {
                retVal = _oTran.bTranBegin("bestlk");
            }


            int belId = oRow.GetInt("lpbelid");
            if (retVal)
            {
                retVal = _oTran.bLock("bestlk", $"lbbelid = {SqlFuncString.CharExp(belId)}");
            }
            if (retVal)
            {
                retVal = BfEk.Ek_BelegHistorie(belId);
            }
            if (retVal)
            {
                string sql = $@"
UPDATE bestlk
SET lbstatkz = 'R'
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";

                retVal = _oTran.bSql(sql);
            }

            // Only a failure rolls back and disconnects here. On success the transaction and lock
            // stay open until Commit or Rollback is called.
            if (!retVal)
            {
                _oTran.bTranRollback("bestlk");
                _oTran.bDisConnect();
            }

            return retVal;
        }



        /// <summary>
        /// Anlieferbeleg >> Bearbeitung der Auswahl, nur Sammelsendungsnummer setzen, Status immer Reklamiert
        /// nicht verwendet
        /// </summary>
        /// <param name="key">Sammelsendungsnummer</param>
        /// <param name="oTable"></param>
        /// <returns></returns>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            // Works on oTran, not _oTran, in its own transaction, so it is separate from the
            // Speichern/Commit sequence above.
            var oRetVal = oTran.bConnect();
            if (oRetVal)
                oRetVal = oTran.bTranBegin("bestlp");

            if (oRetVal)
            {
                foreach (DataRow oRow in oTable.Rows)
                {
                    int belPosNr = oRow.GetInt("lpposnr");
                    int belId = oRow.GetInt("lpbelid");
                    // Ek_BelegHistorie runs before each document is changed. If it fails, or the
                    // update fails, the loop stops and the rollback below follows.
                    oRetVal = BfEk.Ek_BelegHistorie(belId);
                    if (!oRetVal)
                    {
                        break;
                    }
                    else
                    {
                        // Each row gets key as RMA number and a due date of today plus the
                        // configured days, cut to the date: 10 days saved on the 3rd at 15:00
                        // gives the 13th at midnight. The head status is cleared and lbdatum set
                        // to today.
                        string protokoll = $@"
UPDATE bestlp
SET lprmanr = {SqlFuncString.CharExp(key)},
lptermin = {SqlFuncString.CharExp(DateTime.Now.AddDays(ExeStart.DDve._ve036Anz_Tage_Terminvorschlag_Ruecks).Date)}
WHERE lpbelid = {SqlFuncString.CharExp(belId)} AND lpposnr = {SqlFuncString.CharExp(belPosNr)}
UPDATE bestlk
SET lbstatkz = '',
lbdatum = {SqlFuncString.CharExp(DateTime.Now.Date)}
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";

                        oRetVal = oTran.bSql(protokoll);
                        if (!oRetVal)
                        {
                            break;
                        }
                        else
                        {
                            // The grid row mirrors the written number. Changes are accepted only
                            // after a successful commit.
                            oRow.SetField<string>("lprmanr", key);
                        }
                    }
                }
            }

            if (oRetVal)
            {
                oRetVal = oTran.bTranCommit("bestlp");
            }

            if (!oRetVal)
            {
                oTran.bTranRollback("bestlp");
            }
            else
            {
                // Exceptions from AcceptChanges are ignored, so the result reflects only the
                // database work.
                try
                {
                    oTable.AcceptChanges();
                }
                catch (System.Exception)
                {
                }
            }

            oTran.bDisConnect();

            return oRetVal;
        }
    }
}
