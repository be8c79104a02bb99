/*
 * Lists supplier order and RMA positions that still have an open quantity, then refreshes a
 * selection of them and writes reminder-block or RMA-number changes back to bestlp and bestlk.
 * fSelect(key, DataRow) builds the list. fSelect(key, DataTable) stores the grid table in _oTable,
 * marks the scrolled row when nothing is selected, then connects, begins the _cTranName
 * transaction and locks the selected heads. fSpeichern updates each selected row in that same open
 * transaction, then commits or rolls back; fAbbrechen rolls it back. Both disconnect. fSpeichern
 * therefore needs the table-based fSelect to have run first, because _oTable is assigned only
 * there.
 */
using System;
using System.Linq;
using System.Data;
using garraTro;
using pelveRel.Linq;
using pelveRel.DorteRex;
using fenvoBex;
using priteTor;

namespace pelveRel.CalneRio.CalneRioForView
{
    // Ersatzteil-Bestelvorschläge >> Speichern
    internal sealed class DDFVinekgsrp : DDRFV000
    {
        /// <summary>
        /// Grid table received by the table-based fSelect. fSpeichern walks its selected rows and
        /// accepts or rejects its changes, so the field is null until that fSelect has run.
        /// </summary>
        private DataTable _oTable;
        /// <summary>
        /// The same name is passed when the transaction is begun, committed and rolled back.
        /// </summary>
        private const string _cTranName = "bestlk_inekgsrp";

        public DDFVinekgsrp()
        {
            aSqlTabellen = new string[] { "BESTLP", "BESTLK", "AEL", "AELSPRACH", "LIEF", "ADRESSEN" };
        }

        /// <summary>
        /// Positionen suchen
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        public override DDretDataTable fSelect(string key, System.Data.DataRow oRow)
        {

            // The first search term is read as the supplier number, and a missing or non-numeric
            // term gives 0, meaning no supplier filter. For example, ["4711"] gives 4711, while
            // ["abc"] or no term gives 0.
            if (!int.TryParse(ecSuchbegriffe.FirstOrDefault(), out int findingBelId))
                findingBelId = 0;

            string sqlFilterBelId;
            string sqlSort;
            // Without a supplier, the list is sorted by supplier, lbsanummer and article. With a
            // supplier, both head and position must carry that number, the head must belong to the
            // active client, and rows are sorted by due date.
            if (findingBelId == 0)
            {
                sqlFilterBelId = string.Empty;
                sqlSort = "lbliefnr, lbsanummer, xArtypAranummer";
            }
            else
            {
                sqlFilterBelId = $"AND lbliefnr = {SqlFuncString.CharExp(findingBelId)} AND lbmankey = {ExeStart.DDman.cAktiverMandant} AND lpliefnr = {SqlFuncString.CharExp(findingBelId)}";
                sqlSort = "lptermin, xArtypAranummer";
            }

            // cb_BelTyp picks the document type: a purchase order selects C, an RMA selects D, and
            // any other value selects both.
            string sqlFilterBelArt = oRow.Field<int>("cb_BelTyp") switch
            {
                (int)emBelProArt.EinkaufBestell => "lpbeltyp = 'C'",
                (int)emBelProArt.EinkaufRma     => "lpbeltyp = 'D'",
                _                               => "lpbeltyp IN ('C', 'D')"
            };

            // Only positions with an open quantity are listed: lpstueck minus the six counters
            // summed as xWeCount must be positive. For example, 10 ordered and 7 counted leaves 3,
            // so the row is shown; 10 and 10 hides it. Suppliers with lfsammelrs set appear only
            // when the head already has an lbsrsnr.
            string protokoll = $@"
SELECT {DDconst.SelectionSqlColumnExpression},
lpstueck, lpgrund, lpekpreis, lpwaehrung,
lpbeltyp, lpbelnr,
lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst+lperled AS xWeCount, lpkundennr, lptermin,
lpkdbeltyp, lpkdbelnr,
lpbelid, lbhinweis, lpposnr, lpmahnsp, lpmahnspb, lprmanr,
lpmahndat,
lpmahnnr,
lbliefnr, lbsanummer, lbtext, {DDTabIsnull.Ael_ArtypAranummer}, artyp, aranummer, ardez,
lfrmaantr, lfrmaadr,
{DDTabIsnull.Adressen_Bestlp_xArben}, adname2
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
{DDTabJoin.LeftJoin_Bestlp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.LeftJoin_Bestlk_Lief}
{DDTabJoin.LeftJoin_Lief_Adressen}
WHERE {sqlFilterBelArt} {sqlFilterBelId}
AND lpmankey = {ExeStart.DDman.cAktiverMandant}
AND (lpstueck - (lpteilst + lpbest2 +lpbestwe + lpresbst + lpfakbst + lperled) > 0)
AND (lfsammelrs = 0 OR lbsrsnr > 0)
ORDER BY {sqlSort}";


            var retVal = DDRFreeSelect.bSuchToDataTable(protokoll);
            SetExtendedProp(retVal);
            return retVal;
        }

        /// <summary>
        /// Auswahl der Positionen verstecken 
        /// Den fehlenden Anzeigeinhalt nachziehen
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oTable"></param>
        /// <returns></returns>
        public override DDretDataTable fSelect(string key, DataTable oTable)
        {
            // Kept for fSpeichern, which later works on the same rows after the user has edited
            // the selection.
            _oTable = oTable;

            // ohne Auswahl muss das aktuelle gescrollte Datenset markiert werden!
            if (!oTable.Where(oRow => oRow.GetBool("xselect")).Any()
                    && int.TryParse(key, out int ix))
            {
                oTable.Rows[ix].SetField<int>("xselect", 1);
            }

            // Ersatzteil-Bestelvorschläge >> Anzeigeinhalt ergaenzen
            var retValEx = new DDretDataTable() { enCount = 1 };

            // Comma list of the selected lpbelid values. When it is empty, no connection,
            // transaction or lock is opened.
            string belIdInList = oTable.ToInList("lpbelid", oRow => oRow.GetBool("xselect"));
            if (!string.IsNullOrWhiteSpace(belIdInList))
            {
                // Connect, begin and lock run in order, each only if the previous step succeeded.
                // On success the transaction stays open for fSpeichern or fAbbrechen.
                var oRetVal = oTran.bConnect();
                if (oRetVal)
                    oRetVal = oTran.bTranBegin(_cTranName);

                if (oRetVal)
                    oRetVal = oTran.bLock("bestlk", $"lbbelid IN ({belIdInList})");

                if (oRetVal)
                {
                    // die markierten Zeilen durchwandern
                    foreach (DataRow oRow in oTable.Where(x => x.GetBool("xselect")))
                    {
                        // Treten nachdem Scroll ein, könnte z.Bsp. im Besstellwesen ein gebuchter Wareneingang auftreten,
                        // den Rest neu lesen & pflegen. Klar, dass es auch im Duplikat F6 auftreten kann.
                        string protokoll = $@"
SELECT lpmahnsp, lpmahnspb, lprmanr, lbhinweis
FROM bestlp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestlp_Bestlk}
WHERE lpbelid = {SqlFuncString.CharExp(oRow.GetInt("lpbelid"))}
AND lpposnr = {SqlFuncString.CharExp(oRow.GetInt("lpposnr"))}";

                        // Each selected row's reminder-block fields, RMA number and note are read
                        // again, since they may have changed after the list was loaded. A row that
                        // is no longer found keeps its grid values.
                        retValEx = DDRFreeSelect.bSuchToDataTable(protokoll);
                        if (retValEx.elOk && retValEx.fGetTopOne() is DataRow oRowEx)
                        {
                            oRow["lpmahnsp"] = oRowEx["lpmahnsp"];
                            oRow["lpmahnspb"] = oRowEx["lpmahnspb"];
                            oRow["lprmanr"] = oRowEx["lprmanr"];
                            oRow["lbhinweis"] = oRowEx["lbhinweis"];
                        }
                    }
                }

                // On any failure the error becomes the result, and the transaction is rolled back
                // and the connection closed here.
                if (!oRetVal)
                {
                    retValEx = oRetVal.fErrToRetDataTable();

                    oTran.bTranRollback();
                    oTran.bDisConnect();
                }
            }

            // verstecken der Auswahl f. die weitere Verarbeitung (klar, dass es auch im Duplikat F6 aus Oberflaeche auftreten kann.
            oTable.AcceptChanges();

            return retValEx;
        }

        /// <summary>
        /// Auswahl bearbeiten. Keine Zeilendaten bearbeitet.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            // Starts true so an empty selection still reaches the commit. The loop stops at the
            // first failing row with retval false.
            var retval = new DDretBool(true);
            foreach (DataRow oTabRow in _oTable.Where(x => x.GetBool("xselect")))
            {
                int belId = oTabRow.GetInt("lpbelid");
                int belPosNr = oTabRow.GetInt("lpposnr");

                // Ek_BelegHistorie runs for the document before it is changed. A failing result
                // stops the loop and leads to the rollback below.
                retval = BfEk.Ek_BelegHistorie(belId);
                if (retval)
                {
                    string protokoll;
                    // Key R writes oRow's RMA number to the position, sets the due date to now
                    // plus the configured days (for example the 1st plus 14 gives the 15th, same
                    // time of day) and clears the head status. Any other key writes the
                    // reminder-block flag, its date and the head note instead.
                    if (key == "R")
                    {
                        protokoll = $@"
UPDATE bestlp
SET lprmanr = {SqlFuncString.CharExp(oRow.GetString("lprmanr"))},
    lptermin = {SqlFuncString.CharExp(DateTime.Now.AddDays(ExeStart.DDve._ve036Anz_Tage_Terminvorschlag_Ruecks))}
WHERE lpbelid = {SqlFuncString.CharExp(belId)} AND lpposnr = {SqlFuncString.CharExp(belPosNr)}
UPDATE bestlk
SET lbstatkz = ''
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";
                    }
                    else
                    {
                        protokoll = $@"
UPDATE bestlp
SET lpmahnsp = {SqlFuncString.CharExp(oRow.GetBool("lpmahnsp"))},
    lpmahnspb = {SqlFuncString.CharExp(oRow.GetDateTime("lpmahnspb"))}
WHERE lpbelid = {SqlFuncString.CharExp(belId)} AND lpposnr = {SqlFuncString.CharExp(belPosNr)}
UPDATE bestlk
SET lbhinweis = {SqlFuncString.CharExp(oRow.GetString("lbhinweis"))}
WHERE lbbelid = {SqlFuncString.CharExp(belId)}";
                    }

                    // The statement runs in the transaction opened by the table-based fSelect. On
                    // success the same values are copied into the grid row and its mark is
                    // cleared, so a later save skips that row.
                    retval = oTran.bSql(protokoll);
                    if (retval)
                    {
                        if (key == "R")
                        {
                            oTabRow.SetField<string>("lprmanr", oRow.GetString("lprmanr"));
                        }
                        else
                        {
                            oTabRow.SetField<bool>("lpmahnsp", oRow.GetBool("lpmahnsp"));
                            oTabRow.SetField<DateTime?>("lpmahnspb", oRow.GetDateTime("lpmahnspb"));
                            oTabRow.SetField<string>("lbhinweis", oRow.GetString("lbhinweis"));
                        }

                        oTabRow.SetField<int>("xselect", 0);
                    }
                    else
                        break;
                }
                else
                    break;
            }

            // A successful commit accepts the grid edits. If any step fails, including the commit
            // itself, the transaction is rolled back. RejectChanges then undoes every grid edit
            // since the last AcceptChanges, including the marks cleared for rows already written.
            if (retval)
            {
                retval = oTran.bTranCommit(_cTranName);
                _oTable.AcceptChanges();
            }
            if (!retval)
            {
                oTran.bTranRollback(_cTranName);
                _oTable.RejectChanges();
            }

            // The connection opened in fSelect is closed here whatever the outcome.
            oTran.bDisConnect();

            return retval;
        }

        /// <summary>
        /// Kurzschluß...
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override DDretBool fAbbrechen(string key = "")
        {
            // Rolls back the transaction left open by the table-based fSelect and closes its
            // connection.
            var retVal = oTran.bTranRollback(_cTranName);
            oTran.bDisConnect();
            return retVal;
        }
    }
}
