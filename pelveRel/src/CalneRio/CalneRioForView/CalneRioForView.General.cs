/*
 * Holds two list views that read and write order data through SQL. DDFVinchqual returns the
 * aelqual rows with aqidnr = 1, with empty value columns added. DDFVinekgsbp lists open positions
 * of document type 'B'. Its DataTable select locks the selected documents in a transaction, and
 * fSpeichern(DataRow) or fAbbrechen later commits or rolls back that same transaction. Deleting
 * runs as a chain of keyed fDelete calls. These calls share the read document tables, the built
 * SQL list and the running result in instance fields, so each step depends on the ones before it.
 */
using pelveRel.DorteRex;
using fenvoBex;
using garraTro;
using dnI18n;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using static pelveRel.DDRFreeSelect;
using static pelveRel.Linq.Extensions;

namespace pelveRel.CalneRio.CalneRioForView
{
    /// <summary>
    ///     DDFVinchqual
    /// </summary>
    internal class DDFVinchqual : DDRFV000
    {

        /// <summary>
        /// Puts the two tables this view reads into the inherited aSqlTabellen field.
        /// </summary>
        public DDFVinchqual() : base()
        {
            aSqlTabellen = new string[] { "SERQUAL"                       // シリアルの属性
                                            ,"AELQUAL"
                                        };


        }
        #region オーバーライド
        /*--------------------------------------------------------------
			-                      オーバーライド 
			--------------------------------------------------------------*/
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            #region SerialValue
            // Reads every column of aelqual for aqidnr 1 and adds fixed columns. xBez copies
            // aqbez, the two SPACE(100) columns are 100-character blanks that give room for text,
            // and the bool, decimal and date value columns start at 0, 0 and ''.
            var strSQL = @"SELECT
                    *
                    ,aqbez as xBez
                    ,SPACE(100) as xWert
                    ,SPACE(100) as xValueText
					,0 AS xValueBool
					,0 AS xValueDecimal
					,'' AS xValueDate
                FROM
                     aelqual WITH(NOLOCK)
                WHERE
                    aqidnr = 1
                ORDER BY
                    aqsort
                    ,aqbez";

            // The result is passed through SetExtendedProp and returned whether or not the query
            // succeeded.
            DDretDataTable result = DDRFreeSelect.bSuchToDataTable(strSQL);
            SetExtendedProp(result);
            return result;

            #endregion
        }



        #endregion オーバーライド

    }

    /// <summary>
    ///     DDFVinekgsbp
    /// </summary>
    /// <remarks>
    ///		EKバックオーダー処理一覧表示
    /// </remarks>
    internal sealed class DDFVinekgsbp : DDRFV000
    {
        #region フィールド

        // リード情報
        BfEk.BelegLesen _results;
        /// <summary>
        /// Copies of the document tables taken from _results by the "BEL" step; "SQLBAUEN"
        /// recalculates them by ref before it builds the SQL.
        /// </summary>
        DataTable _mwst;
        DataTable _belPos;
        DataTable _abw;
        DataTable _belKopf;
        /// <summary>
        /// The list table kept by fSelect with key "A"; fSpeichern(DataRow) later walks its
        /// selected rows.
        /// </summary>
        DataTable _oTable;
        /// <summary>
        /// SQL statements collected by "SQLBAUEN" and run together by "EXC"; both "BEGIN" and
        /// "SQLBAUEN" start it as a new list.
        /// </summary>
        List<string> sqlDelete;


        /// <summary>
        /// Set by the "STAMM" step to "B" plus lpbelnr (lpbelnr 1234 gives "B1234"); "BEST" uses it
        /// as the booking reference.
        /// </summary>
        string _belTypBelnr = ""; // Belegtyp Belegnr
        /// <summary>
        /// Transaction name shared by oTran (select, save, cancel) and _oTranSP (delete), so a
        /// begin and its commit or rollback must use this same name.
        /// </summary>
        readonly string _cTranName = "inekgsbp";
        string _messageBox = "";
        /// <summary>
        /// Separate transaction object for the delete chain; it stays open across fDelete calls
        /// from "BEGIN" to "TRNS".
        /// </summary>
        BfSqlAelTran _oTranSP = new BfSqlAelTran();

        /// <summary>
        /// Running result of the delete chain; every step overwrites it or clears its elOk, and
        /// "TRNS" commits only when it is still true.
        /// </summary>
        DDretBool _lOKDel = new DDretBool(false, "", "", 0);

        #endregion

        #region コンストラクタ
        public DDFVinekgsbp() : base()
        {

            aSqlTabellen = new string[] { "BESTLP"                       // 仕入伝票明細
                                            ,"BESTLK"                     // 仕入伝票
                                            ,"AEL"                        // 商品ファイル
                                            ,"AELSPRACH"                  // 商品ファイルサブ
                                            ,"LIEF"                       // 仕入先ファイル
                                            ,"ADRESSEN"                   // アドレスファイル
                                            ,"WEBESTLP"                   // EK入出荷明細
                                            ,"fffelder"
                                        };
        }
        #endregion コンストラクタ


        #region オーバーライド
        /*--------------------------------------------------------------
			-                      オーバーライド 
			--------------------------------------------------------------*/

        /// <summary>
        ///     データ仮想コントロール選択
        /// </summary>
        /// <remarks>
        ///     初期表示時および再描画時の基本処理。
        /// </remarks>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {

            // The first search term is the supplier number; when it is missing or not numeric,
            // TryParse leaves 0 and the supplier filter below is left out.
            int iNr;
            Int32.TryParse(ecSuchbegriffe.FirstOrDefault(), out iNr);

            // Selects only positions with an open quantity for the active mandant whose documents
            // have lbstbear = 0. xWeCount is the sum of the five booked quantities and xBestellt
            // is lpstueck minus that sum: lpstueck 10 with lpteilst 2 and lpbestwe 3 gives
            // xWeCount 5 and xBestellt 5. xnWeQty sums lpmgist of the matching webestlp rows and
            // skips status 'F' when _ve2131 is set. xArben takes lpzusben unless it is empty, then
            // aspben, then arben.
            string strSQL = @"
 select
 lpbelid, lpbeltyp, lpbelnr, lpposnr, lpposalt, lpidnr, lpstueck,
 lpgrund, lpteilst, lpbest2, lpbestwe, lpresbst, lpfakbst, lpekpreis,
 " + DDTabIsnull.WaehrungMitVe("lpwaehrung") + @",
 lptermin, lptermart, lbliefnr, lbedatum, lpmahnsp, lpkdbelnr, lpkdbeltyp, lpkdposnr,
 (lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst))as xBestellt,
 (lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst) as xWeCount,
 lplager,
 lbbeakz, lbtext,lbbestdat,
 lpmahndat,
 lpmahnnr, " + DDTabIsnull.Ael_ArtypAranummer + @",
 artyp, aranummer, ardez, arekdez, areink, arherstnr,
 xArben = (CASE lpzusben WHEN '' THEN ISNULL(aspben, arben) ELSE lpzusben END),
 adname2,
 ISNULL(kkkat, '') AS kkkat, ISNULL(kkkat2, '') AS kkkat2, ISNULL(kkkat3, '') AS kkkat3,
 isnull(albestnr, SPACE(30)) as albestnr,
 CAST(0 AS INT) as xTerminTage,
 '' as xFeldBezug,
 " + DDconst.SelectionSqlColumnExpression + @",
 (select ISNULL(sum(webestlp.lpmgist), 0) from webestlp with(nolock)
 where webestlp.lpbelid = bestlp.lpbelid and webestlp.lpposnr=bestlp.lpposnr
 " + (ExeStart.DDve._ve2131EinkaufMeldung1647umgehen ? "and lpstatus<>'F'" : "") + @")as xnWeQty
 FROM bestlp WITH(NOLOCK)
 " + DDTabJoin.InnerJoin_Bestlp_Bestlk + @"
 " + DDTabJoin.InnerJoin_Bestlp_Ael + @"
 LEFT JOIN aelka with(nolock) ON aelka.kkidnr = aridnr and aelka.kklfdnr = 0
 LEFT JOIN aelka2 with(nolock) ON aelka2.kkidnr2 = aridnr and aelka2.kklfdnr2 = 0
 LEFT JOIN aelka3 with(nolock) ON aelka3.kkidnr3 = aridnr and aelka3.kklfdnr3 = 0
 LEFT JOIN aellief WITH(NOLOCK) ON alidnr = lpidnr and allnummer = lbliefnr and almankey = lblfmankey
 " + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
 " + DDTabJoin.InnerJoin_Bestlk_Lief + @"
 " + DDTabJoin.LeftJoin_Lief_Adressen + @"
 WHERE lpbeltyp = 'B'
 " + (iNr == 0 ? "" : @"AND lbliefnr = " + SqlFuncString.CharExp(iNr)) + @" AND lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
 and lpmankey = " + ExeStart.DDman.cAktiverMandant + @"
 and (lpstueck - (lpteilst + lpbest2 + lpbestwe + lpresbst + lpfakbst) > 0)
 and lbstbear = 0
 ORDER BY lptermin, lpbelnr, artyp, aranummer
";

            DDretDataTable result = DDRFreeSelect.bSuchToDataTable(strSQL);

            // On success, xTerminTage becomes the days from lbedatum to lptermin for rows with a
            // valid lptermin; a lptermin ten days after lbedatum gives 10, and the other rows keep
            // the selected 0.
            if (result.elOk)
            {

                // Terminskalendar Spalte 残りの日数計算
                result.DataTable.Update(row => row["xTerminTage"] = (row.Field<DateTime>("lptermin") - row.Field<DateTime>("lbedatum")).TotalDays
                                        , x => !x.Field<DateTime?>("lptermin").IsInvalidDateTime());
                SetExtendedProp(result);
            }

            return result;

        }

        /// <summary>
        ///     データ仮想コントロール選択
        /// </summary>
        /// <remarks>
        ///     選択行の仕入伝票をロックし、納期を再読込する。
        /// </remarks>
        public override DDretDataTable fSelect(string key, DataTable oTable)
        {
            // lRetDT receives each per-row reread; the rows of newTable.DataTable are the ones
            // refreshed and returned.
            DDretDataTable lRetDT = new DDretDataTable(1, null);
            DDretDataTable newTable = new DDretDataTable(oTable.Rows.Count, oTable);

            #region Bestellung
            // Only a key containing "A" opens a transaction and locks; any other key returns the
            // table without touching the database.
            if (key.Contains("A"))
            {
                // lAnzahl and lKey are the lpbelid and lpidnr values of the selected rows, put
                // inside IN (...) for the locks below.
                var lAnzahl = oTable.ToInList("lpbelid", oRow => oRow.GetBool("xselect"));
                string lKey = oTable.ToInList("lpidnr", oRow => oRow.GetBool("xselect"));


                // Connect, begin _cTranName, then lock the bestlk heads of the selected documents;
                // each step runs only when the previous one succeeded.
                DDretBool pRetBool = oTran.bConnect();
                if (pRetBool)
                {
                    pRetBool = oTran.bTranBegin(_cTranName);
                }
                if (pRetBool)
                {
                    // 仕入伝票KOPFファイル
                    pRetBool = oTran.bLock("bestlk", "lbbelid IN (" + lAnzahl + ")", null, false, false);
                    if (pRetBool)
                    {
                        // When _ve934 is set, the item rows are locked too, because
                        // fSpeichern(DataRow) may then also write aellief dates for these items.
                        if (ExeStart.DDve._ve934EkLiefPreisLiefertermin)
                        {
                            pRetBool = oTran.bLock("ael", "aridnr IN (" + lKey + ")", null, false, false);
                        }
                        if (pRetBool)
                        {
                            // From here pRetBool is forced true, and the rereads below never
                            // change it, so a failed reread leaves that row's old values without
                            // failing the call.
                            pRetBool.elOk = true;
                            foreach (DataRow row in newTable.DataTable.Where(x => x.GetBool("xselect")))
                            {
                                int iPartNr = row.GetInt("lpbelid");
                                int iPrNr = row.GetInt("lpposnr");

                                // Reads the stored delivery date and type of each selected
                                // position, so the rows reflect the database at the moment of
                                // locking.
                                string strSQL = @"
 SELECT lptermin, lptermart
 FROM bestlp WITH(NOLOCK)
 WHERE lpbelid =  " + SqlFuncString.CharExp(iPartNr) + @"
 AND lpposnr = " + SqlFuncString.CharExp(iPrNr);

                                lRetDT = DDRFreeSelect.bSuchToDataTable(strSQL);
                                if (lRetDT.elOk && lRetDT.fGetTopOne() != null)
                                {
                                    DataRow dr = lRetDT.fGetTopOne();

                                    row["lptermin"] = dr["lptermin"];
                                    row["lptermart"] = dr["lptermart"];
                                }
                            }


                        }
                    }
                }
                // On failure the error becomes the returned table and the transaction is rolled
                // back and disconnected. On success the transaction and locks stay open until
                // fSpeichern(DataRow) commits them or fAbbrechen rolls them back.
                if (!pRetBool)
                {
                    newTable = pRetBool.fErrToRetDataTable();
                    oTran.bTranRollback("");
                    oTran.bDisConnect();
                }
                else
                {
                    // Header Abrufen
                    _oTable = newTable.DataTable;
                    // The refreshed date values are accepted, so the kept table does not report
                    // them as pending changes.
                    newTable.DataTable.AcceptChanges();
                }
            }
            #endregion Bestellung

            return newTable;
        }



        /// <summary>
        ///     データ仮コントロール登録
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {


            // Toggles lpmahnsp for each selected position in its own "_Sperren" transaction,
            // turning 0 into 1 and any other value into 0. When no row is selected, lRetBool stays
            // false, so the method rolls back, disconnects and returns false.
            DDretBool lRetBool = new DDretBool(false, "", "", 0);
            string strSQL = string.Empty;
            string lAnzahl = oTable.ToInList("lpbelid", x => x.GetBool("xselect"));

            string strTransName = _cTranName + "_Sperren";


            if (!string.IsNullOrWhiteSpace(lAnzahl))
            {
                #region 新規登録
                lRetBool = oTran.bConnect();
                if (lRetBool)
                {
                    lRetBool = oTran.bTranBegin(strTransName);
                }
                if (lRetBool)
                {
                    // 仕入伝票KOPFファイル
                    lRetBool = oTran.bLock("bestlk", "lbbelid IN (" + lAnzahl + ")", null, false, false);
                    if (lRetBool)
                    {
                        foreach (DataRow row in oTable.Where(x => x.GetBool("xselect")))
                        {
                            int iPartNr = row.GetInt("lpbelid");
                            int iPrNr = row.GetInt("lpposnr");

                            strSQL = @"
 UPDATE bestlp SET lpmahnsp = ( CASE lpmahnsp WHEN 0 THEN 1 ELSE 0 END)
 WHERE lpbelid = " + SqlFuncString.CharExp(iPartNr) + " AND lpposnr = " + SqlFuncString.CharExp(iPrNr) + @"
";
                            // The first failed update stops the loop, and the rollback below then
                            // undoes the earlier toggles.
                            lRetBool = oTran.bSql(strSQL);
                            if (!lRetBool)
                                break;
                        }
                    }
                }

                #endregion

            }

            if (lRetBool)
            {
                lRetBool = oTran.bTranCommit(strTransName);
            }

            if (!lRetBool)
            {
                oTran.bTranRollback(strTransName);
            }

            oTran.bDisConnect();
            return lRetBool;

        }

        /// <summary>
        ///     データ仮コントロール登録
        /// </summary>
        /// <remarks>
        ///     選択行の納期を更新する。キーに H を含む場合は伝票履歴を保存する。
        /// </remarks>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            // Starts true so that the "H" branch and an empty selection both fall through with
            // success.
            DDretBool lRetBool = new DDretBool(true, "", "", 0);
            string strSQL = string.Empty;

            if (key.Contains("H"))
            {
                // The history branch neither commits nor disconnects, so the transaction opened by
                // fSelect stays open.
                lRetBool = BelegHistorie_speichern(_oTable);
            }
            else
            {

                // Uses the rows kept by fSelect "A", whose transaction _cTranName is still open.
                // Each selected position gets the date and type of the single edited oRow, and its
                // reminder dates, quantities and counter are cleared.
                foreach (DataRow row in _oTable.Where(x => x.GetBool("xselect")))
                {
                    strSQL = @"
 UPDATE bestlp set
 lptermin = " + SqlFuncString.CharExp(oRow.GetDateTime("lptermin"), false) + @",
 lptermart = " + SqlFuncString.CharExp(oRow.GetString("lptermart"), false) + @",
 lptime = getdate(),
 lpmahn1=NULL, lpmahn2=NULL, lpmahn3=NULL,
 lpmahmg1=0, lpmahmg2=0, lpmahmg3=0,
 lpmahnnr=0, lpmahndat=NULL, lpmahnmg=0
 WHERE lpbelid = " + SqlFuncString.CharExp(row.GetInt("lpbelid")) + @"
 and lpposnr = " + SqlFuncString.CharExp(row.GetInt("lpposnr")) + @"
";

                    // When both settings are on and the edited row's lpgrund is not "G", an upsert
                    // for the aellief row under mandant cLief is added to the same batch. It
                    // inserts the row if missing, otherwise it sets aldatum to the new date.
                    if (ExeStart.DDve._ve287EKPreiseAktualisieren && ExeStart.DDve._ve934EkLiefPreisLiefertermin && oRow.GetStringTrimmedInUpperCase("lpgrund") != "G")
                    {
                        strSQL += @"
 if not exists (select alidnr from aellief with(nolock)
 where alidnr = " + SqlFuncString.CharExp(row.GetInt("lpidnr")) + @"
 and allnummer = " + SqlFuncString.CharExp(row.GetInt("lbliefnr")) + @"
 and almankey = " + ExeStart.DDman.cLief + @")
 insert into aellief
 (alidnr,
 allnummer,
 almankey,
 aldatum)
 values
 (" + SqlFuncString.CharExp(row.GetInt("lpidnr")) + @",
 " + SqlFuncString.CharExp(row.GetInt("lbliefnr")) + @",
 " + ExeStart.DDman.cLief + @",
 " + SqlFuncString.CharExp(oRow.GetDateTime("lptermin"), false) + @")
 else 
 update aellief
 SET aldatum = " + SqlFuncString.CharExp(oRow.GetDateTime("lptermin"), false) + @",
 updtime = default
 WHERE alidnr = " + SqlFuncString.CharExp(row.GetInt("lpidnr")) + @"
 and allnummer = " + SqlFuncString.CharExp(row.GetInt("lbliefnr")) + @"
 and almankey = " + ExeStart.DDman.cLief + @"
";
                    }

                    lRetBool = oTran.bSql(strSQL);

                    if (lRetBool)
                    {

                        // After each successful update, when _ve1420 is set, the same date is
                        // passed on for the linked customer document and position; the result of
                        // that call is not checked.
                        if (ExeStart.DDve._ve1420EKinVkLiefTermineAendernAlle)
                        {
                            BfAbw.Vk_Vorb_Terminaendern(row.GetInt("lpkdbelnr"), row.GetInt("lpkdposnr")
                              , row.GetInt("lpidnr"), oRow.Field<DateTime>("lptermin"));
                        }
                    }
                    else
                        break;

                }

                // Commits the transaction opened by fSelect "A" only when every update succeeded;
                // after the first failure the loop stops and everything is rolled back.
                if (lRetBool)
                    lRetBool = oTran.bTranCommit(_cTranName);

                if (!lRetBool)
                    oTran.bTranRollback(_cTranName);

                oTran.bDisConnect();
            }

            return lRetBool;
        }

        /// <summary>
        /// Ends the transaction opened by fSelect with key "A" without saving, which releases its
        /// locks.
        /// </summary>
        public override DDretBool fAbbrechen(string key = "")
        {
            DDretBool ret = oTran.bTranRollback(_cTranName);
            oTran.bDisConnect();
            return ret;
        }

        /// <summary>
        /// Writes history once per selected document: the rows are grouped by lpbelid and the first
        /// row of each group is kept. Three selected positions of document 7 and one of document 9
        /// give two calls. Ids of 0 or below are skipped, the loop stops at the first failure, and
        /// false is returned when nothing is selected.
        /// </summary>
        private DDretBool BelegHistorie_speichern(DataTable oTable)
        {
            DDretBool lRetBool = new DDretBool(false, "", "", 0);
            var lTable = oTable.AsEnumerable().Where(x => x.GetBool("xselect"))
                            .GroupBy(x => x.GetInt("lpbelid"))
                            .Select(g => g.First());

            if (lTable != null && lTable.Count() > 0)
            {
                DataTable belegHistTable = lTable.CopyToDataTable();
                foreach (DataRow row in belegHistTable.AsEnumerable())
                {
                    if (row.Field<int>("lpbelid") > 0)
                    {
                        lRetBool = BfEk.Ek_BelegHistorie(row.Field<int>("lpbelid"));
                        if (!lRetBool)
                            break;
                    }
                }
            }

            return lRetBool;
        }

        /// <summary>
        /// Handles the table-level steps of the delete chain, picked by substring in the order
        /// BEGIN, WE, AS, NS, so a key containing two of these runs only the first match.
        /// </summary>
        public override DDretBool fDelete(string key, System.Data.DataTable oTable)
        {
            if (key.Contains("BEGIN"))
            {
                // "BEGIN" opens the _oTranSP transaction and locks the bestlk head of every passed
                // row, stopping at the first lock that fails.
                sqlDelete = new List<string>();
                _lOKDel = _oTranSP.Connect();

                if (_lOKDel)
                {
                    _lOKDel = _oTranSP.BeginnTransaction(_cTranName);
                    _oTranSP.CallingFormName = "inekgsbp";

                    if (_lOKDel)
                    {
                        foreach (DataRow oRow in oTable.AsEnumerable())
                        {
                            _lOKDel = _oTranSP.Lock("bestlk", " lbbelid = " + SqlFuncString.CharExp(oRow.GetInt("lpbelid")));
                            if (!_lOKDel)
                                break;
                        }
                    }
                }
            }
            else if (key.Contains("WE"))
            {
                foreach (DataRow oRow in oTable.AsEnumerable())
                {
                    // "WE" fails as soon as any passed position has matching webestlp rows, with
                    // status 'F' ignored when _ve2131 is set; it succeeds only when none do. With
                    // no rows, the previous result stays.
                    _lOKDel = new BfSqlRead("oSuch").bSuchVorhanden("webestlp", "lpbelid = "
                        + SqlFuncString.CharExp(oRow.GetInt("lpbelid")) + " and lpposnr = "
                        + SqlFuncString.CharExp(oRow.GetInt("lpposnr")) + " " + (ExeStart.DDve._ve2131EinkaufMeldung1647umgehen ? " and lpstatus<>'F'" : ""));

                    if (_lOKDel)
                    {
                        _lOKDel.elOk = false;
                        break;
                    }
                    else
                    {
                        _lOKDel.elOk = true;
                    }
                }
            }
            else if (key.Contains("AS"))
            {
                foreach (DataRow oRow in oTable.AsEnumerable())
                {
                    // "AS" locks the item row of each passed position inside the already open
                    // _oTranSP transaction.
                    _lOKDel = _oTranSP.Lock("ael", " aridnr = " + SqlFuncString.CharExp(oRow.GetInt("lpidnr")));
                    if (!_lOKDel)
                        break;
                }
            }
            else if (key.Contains("NS"))
            {
                // "NS" rereads the positions of all passed documents that are still open. Each
                // passed row must match exactly one of them on document, position, item and
                // quantity, so a position that was changed, booked or duplicated since listing
                // fails the check. An empty or failed reread fails as well.
                string lAnzahl = oTable.ToInList("lpbelid");
                string strSQL2 = @"
 select
 lpbelid,
 lpposnr,
 lpidnr,
 lpstueck
 from bestlp with(nolock)
 " + DDTabJoin.InnerJoin_Bestlp_Bestlk + @"
 where lpbelid in(" + lAnzahl + @")
 and lpmankey = " + ExeStart.DDman.cAktiverMandant + @"
 and (lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst)>0)
 and lbstbear = 0
 order by lpbelid,lpposnr
";
                DDretDataTable result2 = DDRFreeSelect.bSuchToDataTable(strSQL2);

                if (result2.elOk && result2.enCount > 0)
                {
                    foreach (DataRow oRow in oTable.AsEnumerable())
                    {
                        var lRows = result2.DataTable.AsEnumerable()
                                        .Where(x => x.GetInt("lpbelid") == oRow.GetInt("lpbelid") &&
                                                     x.GetInt("lpposnr") == oRow.GetInt("lpposnr") &&
                                                     x.GetInt("lpidnr") == oRow.GetInt("lpidnr") &&
                                                     x.GetDec("lpstueck") == oRow.GetDec("lpstueck")).Count();
                        if (lRows != 1)
                        {
                            _lOKDel.elOk = false;
                            break;
                        }
                    }
                }
                else
                {
                    _lOKDel.elOk = false;
                }

            }


            return _lOKDel;
        }

        /// <summary>
        /// Handles the per-row steps. "STAMM" and "BEL" must run before "BEST" and "SQLBAUEN",
        /// which use _belTypBelnr, _results and TmpStamm. "SQLBAUEN" must run before "EXC", and
        /// "TRNS" closes the transaction opened by "BEGIN".
        /// </summary>
        public override DDretBool fDelete(string key, System.Data.DataRow oRow)
        {
            if (key.Contains("STAMM"))
            {
                _belTypBelnr = "B" + oRow.GetInt("lpbelnr").ToString();

                // Loads the supplier master and stores it on _oTranSP, where "SQLBAUEN" reads
                // TmpStamm for the head calculation.
                BfEk.HolenStamm stammResult = BfEk.Ek_HolenStamm(oRow.GetInt("lbliefnr"), 0);
                _oTranSP.TmpStamm = stammResult.TmpStamm;
                _lOKDel = stammResult.lOK;
            }
            else if (key.Contains("BEL"))
            {
                // Reads the whole document through _oTranSP and keeps its tax, deviation, head and
                // position tables for the later steps.
                _results = BfEk.Ek_BelegLesen(_oTranSP, oRow.GetInt("lpbelid"), "B" + oRow.GetInt("lpbelnr").ToString(), "A", 0, false);
                _mwst = _results.TableMwst;
                _abw = _results.TableAbw;
                _belKopf = _results.TableBelKopf;
                _belPos = _results.TableBelPos;
                _lOKDel = _results.lOk;
            }
            else if (key.Contains("HIST"))
            {
                _lOKDel = BfEk.Ek_BelegHistorie(oRow.GetInt("lpbelid"));
            }
            else if (key.Contains("BEST"))
            {
                // Clears the booking values, then books the open quantity back as a negative
                // ordered amount with type "EBB"; xBestellt 5 books -5. Only a successful booking
                // removes the position from the kept position table.
                _oTranSP.Bestand0();
                _oTranSP.Bestellt = -oRow.GetDec("xBestellt");
                _lOKDel = _oTranSP.BestandBuchen(oRow.GetInt("lpidnr"), oRow.GetString("lplager"),
                                                 "EBB", _belTypBelnr, "EK");
                if (_lOKDel)
                {
                    _results.TableBelPos.DeleteFor(x => x.GetInt("lpposnr") == oRow.GetInt("lpposnr"));
                }
            }
            else if (key.Contains("SQLBAUEN"))
            {
                _messageBox = "";
                sqlDelete = new List<string>();
                // When positions remain, they and the head are recalculated. The SQL then rewrites
                // the head, deletes and reinserts the remaining positions, and rebuilds the tax
                // rows. When none remain, head, positions and tax rows are all deleted.
                if (_belPos != null && _belPos.Rows.Count > 0)
                {
                    BfEk.Ek_DataTableBelPosCalc(false,
                                                       ref _mwst,
                                                       ref _belPos,
                                                       ref _abw,
                                                       ref _belKopf,
                                                       ref _messageBox);

                    BfEk.Ek_DataTableBelKopfCalc(ref _belKopf, ref _mwst, _results.TablesBelegKopie.TmpBelMwst,
                                                        _oTranSP.TmpStamm, _results.TableAbw);

                    sqlDelete.Add(BfEk.Ek_BelkopfReplace(_results.TableBelKopf, oRow.GetInt("lpbelid"), false));
                    sqlDelete.Add(BfEk.Ek_BelPosDelete(oRow.GetInt("lpbelid")));
                    sqlDelete.Add(BfEk.Ek_BelMwstDelete(oRow.GetInt("lpbelid")));

                    sqlDelete.Add(BfEk.Ek_BelPosInsert(ref _oTranSP, oRow.GetInt("lpbelid"), "B" + oRow.GetInt("lpbelnr").ToString(),
                                                            _results.TableBelPos, _results.TableAbw, _results.TableBelKopf,
                                                            ref _messageBox, null, false));

                    sqlDelete.Add(BfEk.Ek_DataTableAbwInit(oRow.GetInt("lpbelid"), _results.TableMwst, ""));
                }
                else
                {
                    sqlDelete.Add(BfEk.Ek_BelKopfDelete(oRow.GetInt("lpbelid")));
                    sqlDelete.Add(BfEk.Ek_BelPosDelete(oRow.GetInt("lpbelid")));
                    sqlDelete.Add(BfEk.Ek_BelMwstDelete(oRow.GetInt("lpbelid")));
                }

                // Messages from the calculation go back to the caller in ecZusatzText.
                _lOKDel.ecZusatzText = _messageBox;
            }
            else if (key.Contains("EXC"))
            {
                // All collected statements are joined with spaces and sent as one batch,
                // reconnecting first if the connection was closed.
                string dd = string.Join(" ", sqlDelete);
                if (!_oTranSP.IsConnectionOpen())
                {
                    _lOKDel = _oTranSP.Connect();
                }

                _lOKDel = _oTranSP.ExecuteQuery(dd);

            }
            else if (key.Contains("TRNS"))
            {
                // "TRNS" commits only when the last step succeeded and otherwise rolls back the
                // whole delete chain.
                if (_lOKDel)
                {
                    _lOKDel = _oTranSP.CommitTransaction(_cTranName, true);
                }

                if (!_lOKDel)
                {
                    _oTranSP.RollbackTransaction(true);
                }
            }

            return _lOKDel;
        }


        #endregion オーバーライド

    }
}
