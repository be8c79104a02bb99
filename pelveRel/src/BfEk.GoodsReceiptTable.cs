/*
 * Builds the in-memory table of open purchase order lines for one supplier that a goods receipt
 * works on, and returns a message that lists the order numbers whose lines changed. The main query
 * loads the open lines into dStockTmp. Depending on the settings row's yyBelTyp, the code then
 * attaches serial numbers ("G", "H"), sums receipt rows from webestlp onto the lines ("F"), or
 * adds unrecorded quantities as negative-priced lines ("H"). With lAktualisieren set, the results
 * are merged into the existing dtBelPosWe, lines that are gone are deleted and changed orders are
 * deselected. Otherwise dtBelPosWe is replaced by dStockTmp and dtWeWae is rebuilt. When the main
 * query fails, neither ref table is touched and the result is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.Text;
using System.Globalization;
using Microsoft.SqlServer.Server;
using pelveRel.Linq;

namespace pelveRel
{
    #region class - BfEk
    /// <summary>BelegbearbeitungEK</summary>
    static partial class BfEk
    {

        #region method - Ek_DataTableWeInit
        /// <summary>
        /// lAktualisieren chooses the merge path over the rebuild path. dtBelKopf and dtAbw must
        /// each hold at least one row: only their first rows are read, and an empty table makes
        /// Rows[0] throw. dtBelPos is read only when yyBearbArt is "T". rowBelPosWe, when given,
        /// narrows every match against dtBelPosWe to that one row. formNameBelImport removes the
        /// header-status filter from the main query. The returned string is cMessage, which only
        /// the merge path can fill.
        /// </summary>
        internal static string Ek_DataTableWeInit(bool lAktualisieren, ref DataTable dtWeWae, DataRow TmpStamm, DataTable dtBelPos, DataTable dtAbw, DataTable dtBelKopf, bool formNameBelImport, ref DDretDataTable dtBelPosWe, DataRow rowBelPosWe = null)
        {
            // The header row: its lbstatkz selects query filters and the branch taken for "H", and
            // its lbwaehrung becomes the base currency in dtWeWae.
            DataRow rowBelKop = dtBelKopf.Rows[0];
            // The settings row: yyWEBelegTyp gives the document types to load, yyBelTyp selects
            // the post-processing branch, and yyBearbArt controls the copy of booked quantities in
            // the rebuild path.
            DataRow row = dtAbw.Rows[0];

            DataTable table;

            // Holds a comma-joined list of webestlp lpid values for one line while xStatIds is
            // built; it is reassigned for every line.
            string cInlist = "";
            // seekValue is reused for two purposes: first as the lpstatus condition of the
            // webestlp queries, later as the composite line key used for matching.
            string csql, ccbel, seekValue, cBelegGeaendert;
            string cAbwBelTyp = row.GetString("yyWEBelegTyp").TrimAll();
            // Filled only in the merge path when changed orders remain after deselection, so every
            // other path returns an empty string.
            string cMessage = "";
            int nCount, ndow;
            bool lGeaendert;
            DataRow dr;
            bool bStatusEDetails = false;
            // First holds the extra SQL condition appended to the main query as {22}; in the merge
            // path it is overwritten.
            string cAddWhere = "";
            int aennr = 0;

            // aennr is the supplier number used for lbliefnr, lpliefnr and allnummer in every
            // query below. It stays 0 when TmpStamm is null, so all queries then filter on
            // supplier 0.
            if (TmpStamm != null)
                aennr = TmpStamm.GetInt("lfnummer");

            #region sql ccbel (where-condition)
            // A single type letter gives equality tests on both lpbeltyp and lbbeltyp. Several
            // letters give an in(...) list on both columns instead.
            if (cAbwBelTyp.Length == 1)
            {
                ccbel = "lpbeltyp = " + cAbwBelTyp.CharExp(false) + " and lbbeltyp = " + cAbwBelTyp.CharExp(false);
            }
            else
            {
                // Each character of cAbwBelTyp is passed through CharExp and appended after a
                // comma. The combined text goes through GetBelTyp before it is placed inside both
                // in(...) lists.
                ccbel = "";
                foreach (var s in cAbwBelTyp)
                {
                    ccbel += ", " + s.CharExp();
                }
                ccbel = "lpbeltyp in (" + ccbel.GetBelTyp() + ") and lbbeltyp in (" + ccbel.GetBelTyp() + ")";
            }
            #endregion

            #region Logistikstatus E 
            /*
              Logistikstatus E : da können auch Positionen dabei sein, die schon eingekauft worden sind, aber immer jeweils nur für die noch nicht eingekaufte Teilmenge
             */
            bStatusEDetails = false;
            // Both values stay at their defaults unless LizLeft reports true for the licence text.
            cAddWhere = "";
            if (ExeStart.DDdspath.LizLeft("Musterfirm"))
            {
                // bStatusEDetails also changes both webestlp queries below so that they select
                // only lpstatus 'E' rows instead of every row whose status is not 'F'.
                bStatusEDetails = true;
                // Keeps only lines that have at least one 'E' receipt row in webestlp for the same
                // supplier, client, document id and item.
                cAddWhere = " and exists(SELECT * FROM webestlp with(nolock) WHERE webestlp.lpstatus = 'E' and webestlp.lpliefnr = bestlk.lbliefnr and webestlp.lpmankey = bestlk.lbmankey and webestlp.lpbelid = bestlk.lbbelid and webestlp.lpidnr = bestlp.lpidnr)";
            }
            #endregion

            #region csql
            // lpstueck is returned as the open quantity, which is the ordered amount minus the
            // seven booked quantities, and those seven columns come back as 0. For example, 10
            // ordered with 3 in lpteilst yields lpstueck 7 and lpteilst 0. The x-columns are typed
            // placeholders filled later in C#. A line is kept when its open quantity is above 0 or
            // lpgrund is not blank; for yyBelTyp "G", {21} also admits open "H" documents.
            csql = string.Format(@"
 SELECT lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lplager, lpekpreis,
 lpstueck - (lpteilst + lpbest2 + lpresbst + lpfakbst + lpbestwe + lprepbest + lperled) as lpstueck,
 cast(0 as DECIMAL(15,3)) AS lpteilst,
 cast(0 as DECIMAL(15,3)) AS lpbest2,
 cast(0 as DECIMAL(15,3)) AS lpresbst,
 lpresdir,
 cast(0 as DECIMAL(15,3)) AS lpfakbst,
 cast(0 as DECIMAL(15,3)) AS lpbestwe,
 cast(0 as DECIMAL(15,3)) AS lprepbest,
 cast(0 as DECIMAL(15,3)) AS lperled,
 ' ' as xStatus,
 cast(0 as DECIMAL(15,3)) as xMgIst,
 cast(0 as int) as xKeyCount,
 cast(0 as int) as xBemCount,
 cast(NULL as datetime) as xWeDatum,
 cast('' as text) as xStatIds,
 cast(0 as DECIMAL(15,3)) AS xWMSF,
 cast(0 as DECIMAL(15,3)) AS xWMSR,
 cast(0 as DECIMAL(15,3)) AS xWMSU,
 cast(0 as DECIMAL(15,3)) AS xWMSG,
 lpgrund, lpmwst, lptermin, lptermart, lpsammstat, lpkundennr, lpwaehrung, lpueinh, lpukurs, lpzusatzt, lpkdbeltyp,
 lpkdbelnr, lpkdposnr, lpkdnummer, lpkdbelman, lpkdmankey, lpzusben, lprmanr, lpversand, lpverpack, lpversich,
 lpversint, lpzoll, lpfracht, lpbelrab, lpekwae, lpurwae, lpurkurs, lpureinh, lpaufschl0, lpaufschl1, lpaufschl2,
 lpaufschl3, lpwezuschl, lpearkost, lpbonus, lpkalkek, lprablag, lbbeakz, lbzusatzt, lbtext, lbvorsatzt, lbdatum,
 lbfil, lbkdnummer, lbkdmankey, lbvanummer, lbkdapnr, lbvaapnr, lbhinweis, lblsnr, lbzb, lbsrsnr,
 lbbem1, lbbem2, lbbem3, lbbem4, lbbem5, lbbem6, lbbem7, lbbem8, lbbem9, lbbem10, lbbem11, lbbem12, lbbem13, lbbem14, lbbem15, lbbem16,
 lbstatkz, lpek2we, lpvertlag, lphinwavk, lpzusatzxml, artyp, aranummer,
 CAST(ISNULL(aspben, arben) as VARCHAR({0})) as arben,
 ardez, arekdez, arherstnr, aralkenn, arenaender, arweet,
 isnull(albestnr, {1}) as albestnr,
 isnull(bsauto, cast(0 as bit)) as bsauto,
 isnull(bsprio, cast(0 as bit)) as bsprio,
 isnull(bsbestnr, SPACE(40)) as bsbestnr,
 bsedatum,
 isnull(bsbelnr, cast(0 as dec({2}))) as bsbelnr,
 isnull(bskundennr, cast(0 as dec({3}))) as bskundennr,
 isnull(adname2, space(60)) as adname2,
 cast(0 as integer) as lpGRecno,
 cast('' as varchar(254)) as xRsSerien,
 isnull(bpreserv, ' ') as xBpReserv,
 ' ' as xAusRechkk
 FROM bestlk WITH(NOLOCK)
 {4}
 {5}
 LEFT JOIN aellief WITH(NOLOCK) on alidnr = aridnr and allnummer = {6}
 and almankey = {7}
 {8}
 LEFT JOIN bestkk WITH(NOLOCK) on bsbelnr = lpkdbelnr and bsbeltyp = lpkdbeltyp and bsmankey = lpkdbelman
 {9} and bpposnr = lpkdposnr
 {10}
 {11}
 WHERE {12}
 and lbstatkz != 'G'
 and lpmankey = {13}
 and lbliefnr = {14}
 and lpliefnr = {15}
 and lbmankey = {16}
 and lberled is null and lbstbear = 0
 {17}
 {18}
 {19} --TODO Readlag schreiben
 {20}
 and (
 (lpstueck - (lpteilst + lpbest2 + lpresbst + lpfakbst + lpbestwe + lprepbest + lperled) > 0)
 or lpgrund != ' '
 {21})
 {22}
",
     150                                                                      //  {0} ARBEN
    , new string(' ', 40).CharExp(false)                                      //  {1} ALBESTNR 
    , 9                                                                       //  {2} dez
    , 9                                                                       //  {3} dez
    , DorteRex.DDTabJoin.InnerJoin_Bestlk_Bestlp                                // {4}
    , DorteRex.DDTabJoin.InnerJoin_Bestlp_Ael                                   // {5}
    , aennr.CharExp()                                                         // {6}
    , ExeStart.DDman.cLief                                                    // {7}
    , DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach                                 // {8}
    , DorteRex.DDTabJoin.LeftJoin_Bestkk_Bestkp                                 // {9}
    , DorteRex.DDTabJoin.LeftJoin_Bestkk_Kunden                                 // {10}
    , DorteRex.DDTabJoin.LeftJoin_Kunden_Adressen                               // {11}
    , ccbel                                                                   // {12}
    , ExeStart.DDman.cAktiverMandant                                          // {13}
    , aennr.CharExp()                                                         // {14}
    , aennr.CharExp()                                                         // {15}
    , ExeStart.DDman.cAktiverMandant                                          // {16}
    , formNameBelImport ? "" : rowBelKop.GetString("lbstatkz") == "D" ? " and lbkdnummer > 0":
                               rowBelKop.GetString("lbstatkz") == "Q" ? " and lbstatkz = 'Q'":
                               row.GetString("yyBelTyp") == "F" ? " and lbkdnummer = 0":""// {17}
    , rowBelKop.GetString("lbstatkz") != "Q" ? " and lbstatkz != 'Q'":""            // {18}
    , ExeStart.DDve._ve962EkLagerBerechtigungAusVk ? " and lplager in(" + ExeStart.DDlag._gcWherePosUserLagerList + ")" : "" // {19}
    , row.GetString("yyBelTyp") == "P" ? " and lpbestand not in('A', 'V')":""                                                // {20}
    , row.GetString("yyBelTyp") == "G" ? " or lbbeltyp = 'H' and lberled is NULL" : ""                                       // {21}
    , cAddWhere                                                                      // {22}
 );
            #endregion

            #region DataTable dStockTmp
            // Runs the built statement. dStockTmp carries elOk, a row count and the DataTable, and
            // every later step requires elOk.
            DDretDataTable dStockTmp = DDRFreeSelect.bSuchToDataTable(csql, "");
            #endregion

            #region xRsSerien
            // If the query failed, the method skips everything below and returns the still empty
            // cMessage without touching dtBelPosWe or dtWeWae.
            if (dStockTmp.elOk)
            {
                /*
                Bestehende Seriennummern kommen in die Temp-Spalte xRsSerien
                */
                if ("GH".Contains(row.GetString("yyBelTyp")))
                {
                    #region sql serien
                    // Collects the document ids of lines whose type is C or D. A document appears
                    // once per line, which is harmless inside the in(...) list.
                    var kz = new List<string>();
                    foreach (DataRow oRow in dStockTmp.DataTable.AsEnumerable().Where(x => "CD".Contains(x.GetString("lpbeltyp")))) kz.Add(oRow.GetInt("lpbelid").ToString());

                    // The serial query runs only when at least one id exists, because an empty
                    // in() list is not valid SQL.
                    if (kz.Count > 0)
                    {
                        // Reads serial numbers of the active client for those documents, limited
                        // to sekltyp 'L' and rows not marked 'S' in sestorno.
                        csql = @"
 SELECT sesernr, sebelid, sebelnr, sebeltyp, seposnr, seidnr
 FROM serien WITH(NOLOCK)
 WHERE sebelid in(" + string.Join(",", kz) + @")
 and sebeltyp in('C', 'D')
 and semankey = " + ExeStart.DDman.cAktiverMandant + @"
 and sekltyp = 'L' and sestorno != 'S'
";
                        // If this query fails, the lines simply keep an empty xRsSerien.
                        var dt = DDRFreeSelect.bSuchToDataTable(csql, "");
                        if (dt.elOk)
                        {
                            foreach (DataRow oRow in dt.DataTable.AsEnumerable())
                            {
                                // A serial row is matched to a line by document id, type, position
                                // and item, so several lines can only share it if all four agree.
                                foreach (DataRow oRow1 in dStockTmp.DataTable.AsEnumerable().Where(x => x.GetInt("lpbelid") == oRow.GetInt("sebelid") && x.GetString("lpbeltyp") == oRow.GetString("sebeltyp") && x.GetInt("lpposnr") == oRow.GetInt("seposnr") && x.GetInt("lpidnr") == oRow.GetInt("seidnr")))
                                {
                                    // Each serial is appended between commas. Starting from an
                                    // empty value, "A" gives ",A,", and a second serial "B" then
                                    // gives ",A,,B,".
                                    oRow1["xRsSerien"] = oRow1.GetString("xRsSerien").TrimAll() + "," + oRow.GetString("sesernr").TrimAll() + ",";
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion
                #region Beim Bestellformular zusätzlich, eingekaufe Mengen auslesen und Statistikdetails dazu holen
                // Only order forms (yyBelTyp "F") merge existing receipts; "H" instead adds
                // unrecorded quantities, and every other type skips both steps.
                if (row.GetString("yyBelTyp") == "F")
                {
                    #region sql webestlp
                    // With bStatusEDetails only 'E' receipt rows are read; otherwise every status
                    // except 'F' is read.
                    seekValue = bStatusEDetails ? "lpstatus = 'E'" : "lpstatus <> 'F'";
                    // Loads every receipt row of the supplier and active client with item data.
                    // nAssigned starts at 0 and is set to 1 for rows consumed by the first pass,
                    // so the second pass ignores them.
                    csql = @"
 SELECT webestlp.*,
 artyp, aranummer,  CAST(ISNULL(aspben, arben) as VARCHAR({0})) as arben, ardez, arekdez, arherstnr, arenaender, arweet,
 isnull(albestnr, '') as albestnr
 ,cast(0 as int)as nAssigned
 FROM webestlp WITH(NOLOCK)
 INNER JOIN ael WITH(NOLOCK) on lpidnr = aridnr
 LEFT JOIN aellief WITH(NOLOCK) on alidnr = aridnr and allnummer = {1}
 and almankey = {2}
 {3}
 WHERE {4} and lpliefnr = {5}
 and lpmankey = {6}
";
                    #endregion

                    // dtDetail is the working copy of these receipt rows. The passes below mark
                    // rows in it and also overwrite lpbelid and lpidnr, which changes what later
                    // lookups can find.
                    var dtDetail = DDRFreeSelect.bSuchToDataTable(string.Format(csql
                 , 150                                              //  {0} ARBEN
                 , aennr.CharExp()                                  // {1}
                 , ExeStart.DDman.cLief                             // {2}
                 , DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach          // {3}
                 , seekValue                                        // {4}
                 , aennr.CharExp()                                  // {5}
                 , ExeStart.DDman.cAktiverMandant                   // {6}
                 ), "");

                    // Without receipt rows, dStockTmp lines keep their placeholder x-values.
                    if (dtDetail.elOk && dtDetail.enCount > 0)
                    {
                        #region webestlp nicht angelegte Warenzugänge von Positionen ohne belbez
                        // Receipt rows with lpbelid 0 have no order document. They are grouped by
                        // item, store, position and status and added as extra lines with no
                        // document number. A remark counts when its first 100 characters
                        // are not blank.
                        table = dtDetail.DataTable.AsEnumerable().Where(table => table.GetInt("lpbelid") == 0).GroupBy(table => new
                        {
                            lpbelid = table.Field<int>("lpbelid"),
                            lpidnr = table.GetInt("lpidnr"),
                            lplager = table.GetString("lplager"),
                            lpposnr = table.GetInt("lpposnr"),
                            lpstatus = table.GetString("lpstatus"),
                        }).Select(grpRow => new
                        {
                            grpRow.Key.lpidnr,
                            grpRow.Key.lplager,
                            grpRow.Key.lpposnr,
                            grpRow.Key.lpstatus,
                            lpdatum = grpRow.Max(r => r.GetDateTime("lpdatum")),
                            lpmgist = grpRow.Sum(r => r.GetDec("lpmgist")),
                            xKeyCount = grpRow.Sum(r => r.GetString("lpwekey") == " " ? 0 : 1),
                            xBemCount = grpRow.Sum(r => string.IsNullOrWhiteSpace(VFPToolkit.Strings.Left(r.GetString("lpwebem"), 100)) ? 0 : 1),
                            artyp = grpRow.Min(r => r.GetString("artyp")),
                            aranummer = grpRow.Min(r => r.GetString("aranummer")),
                            arben = grpRow.Min(r => r.GetString("arben")),
                            ardez = grpRow.Min(r => r.GetInt("ardez")),
                            arekdez = grpRow.Min(r => r.GetInt("arekdez")),
                            arherstnr = grpRow.Min(r => r.GetString("arherstnr")),
                            arenaender = grpRow.Min(r => r.GetInt("arenaender")),
                            arweet = grpRow.Min(r => r.GetInt("arweet")),
                            albestnr = grpRow.Min(r => r.GetString("albestnr")),
                        })
                        .ToDataTable("");

                        // Wraps the grouped result so that elOk and enCount can be tested like a
                        // query result.
                        var dt1 = new DDretDataTable(table.Rows.Count, table);
                        if (dt1.elOk && dt1.enCount > 0)
                        {
                            foreach (DataRow dRow in dt1.DataTable.AsEnumerable())
                            {
                                // Only the listed columns are set. lpbelid and lpbelnr are left
                                // unset on these added lines, so the later lpbelid > 0 and lpbelnr
                                // != 0 checks treat them as lines without an order.
                                dStockTmp.DataTable.Insert("lpidnr, lplager, lpposnr, xStatus, xMgIst, xKeyCount, xBemCount, xWeDatum,artyp, aranummer, arben, ardez, arekdez, arherstnr, arenaender, arweet, albestnr"
                                                            , new Object[] {
                                    dRow.GetInt("lpidnr"), dRow.GetString("lplager"), dRow.GetInt("lpposnr"), dRow.GetString("lpstatus"), dRow.GetDec("lpmgist"), dRow.GetInt("xKeyCount"), dRow.GetInt("xBemCount"), dRow.GetDateTime("lpdatum")
                                    , dRow.GetString("artyp"), dRow.GetString("aranummer"), dRow.GetString("arben"), dRow.GetInt("ardez"), dRow.GetInt("arekdez"), dRow.GetString("arherstnr"), dRow.GetInt("arenaender"), dRow.GetInt("arweet"), dRow.GetString("albestnr")
                                }
                                );
                            }
                        }
                        #endregion

                        // These four totals are declared once, outside the row loop, and start
                        // again at 0 for each line in interface mode 5.
                        decimal decWMSF = 0;
                        decimal decWMSR = 0;
                        decimal decWMSU = 0;
                        decimal decWMSG = 0;
                        // First pass: it assigns receipts to lines with an order id by position,
                        // and in parallel builds the warehouse totals or defect-store values.
                        foreach (DataRow oRow in dStockTmp.DataTable.AsEnumerable())
                        {
                            #region WE für Belegposition (Bestellposition)
                            // Receipts of the same order id and position are grouped by status and
                            // ordered by status text. Only the first group fills the line. For
                            // example, with groups "B" and "E", the "B" group supplies status,
                            // latest date, summed quantity and both counts.
                            if (oRow.GetInt("lpbelid") > 0)
                            {
                                table = dtDetail.DataTable.AsEnumerable().Where(table => table.GetInt("lpbelid") == oRow.GetInt("lpbelid") && table.GetInt("lpposnr") == oRow.GetInt("lpposnr"))
                                                                    .GroupBy(table => new { lpstatus = table.GetString("lpstatus") })
                                                                    .OrderBy(grpRow => grpRow.Key.lpstatus)
                                                                    .Select(grpRow => new
                                                                    {
                                                                        lpstatus = grpRow.Key.lpstatus,
                                                                        lpdatum = grpRow.Max(r => r.GetDateTime("lpdatum")),
                                                                        lpmgist = grpRow.Sum(r => r.GetDec("lpmgist")),
                                                                        xKeyCount = grpRow.Sum(r => r.GetString("lpwekey") == " " ? 0 : 1),
                                                                        xBemCount = grpRow.Sum(r => string.IsNullOrWhiteSpace(VFPToolkit.Strings.Left(r.GetString("lpwebem"), 100)) ? 0 : 1),
                                                                    })
                                                                    .ToDataTable("");

                                if (table != null && table.Rows.Count > 0)
                                {
                                    oRow["xStatus"] = table.Rows[0].GetString("lpstatus");
                                    oRow["xWeDatum"] = table.Rows[0].GetDateTime("lpdatum");
                                    oRow["xMgIst"] = table.Rows[0].GetDec("lpmgist");
                                    oRow["xKeyCount"] = table.Rows[0].GetInt("xKeyCount");
                                    oRow["xBemCount"] = table.Rows[0].GetInt("xBemCount");
                                    // Marks the consumed receipt rows. This filter also requires
                                    // the same store and item, so rows of the same position in
                                    // another store stay unassigned for the second pass.
                                    dtDetail.DataTable.Update(x => x["nAssigned"] = 1
                                        , r => r.GetInt("lpbelid") == oRow.GetInt("lpbelid")
                                        && r.GetInt("lpposnr") == oRow.GetInt("lpposnr")
                                        && r.GetString("lplager") == oRow.GetString("lplager")
                                        && r.GetInt("lpidnr") == oRow.GetInt("lpidnr"));
                                }
                            }
                            #endregion

                            // When _ve1334Logistikschnittstelle is 5, the 'E' receipts of this
                            // exact line that have a non-blank lpcontid are summed per lpcontid
                            // into four totals.
                            if (ExeStart.DDve._ve1334Logistikschnittstelle == 5)
                            {
                                #region 5 atlas
                                // The totals restart at 0 for each line, so no quantity carries
                                // over to the next line.
                                decWMSF = decWMSR = decWMSU = decWMSG = 0;
                                table = dtDetail.DataTable.AsEnumerable().Where(table => table.GetInt("lpbelid") == oRow.GetInt("lpbelid") && table.GetInt("lpposnr") == oRow.GetInt("lpposnr") && table.GetString("lplager") == oRow.GetString("lplager") && table.GetInt("lpidnr") == oRow.GetInt("lpidnr") && table.GetString("lpstatus") == "E" && !string.IsNullOrWhiteSpace(table.GetString("lpcontid"))).GroupBy(table => new { lpcontid = table.GetString("lpcontid") })
                                       .Select(grpRow => new
                                       {
                                           lpcontid = grpRow.Key.lpcontid,
                                           lpmgist = grpRow.Sum(r => r.GetDec("lpmgist")),
                                       })
                                       .ToDataTable("");

                                var dt2 = new DDretDataTable(table.Rows.Count, table);
                                if (dt2.elOk && dt2.enCount > 0)
                                {
                                    foreach (DataRow dRow in dt2.DataTable.AsEnumerable())
                                    {
                                        // "R", "U" and "G" each feed their own total, and any
                                        // other lpcontid adds to xWMSF. For example, "R" 2, "X1" 3
                                        // and "X2" 1 give xWMSR 2 and xWMSF 4.
                                        switch (dRow.GetString("lpcontid"))
                                        {
                                            case "R": decWMSR = decWMSR + dRow.GetDec("lpmgist"); break;//		0 - Rückstand
                                            case "U": decWMSU = decWMSU + dRow.GetDec("lpmgist"); break;//		2 - Umlagerung
                                            case "G": decWMSG = decWMSG + dRow.GetDec("lpmgist"); break;//		3 - GuG
                                            default: decWMSF = decWMSF + dRow.GetDec("lpmgist"); break;//		4 - Festware
                                                                                                       //		1 - Zwischen
                                        }
                                    }
                                }
                                // All four columns are written even without matching receipts, in
                                // which case they hold 0.
                                oRow["xWMSF"] = decWMSF;
                                oRow["xWMSR"] = decWMSR;
                                oRow["xWMSU"] = decWMSU;
                                oRow["xWMSG"] = decWMSG;
                                #endregion
                            }
                            else if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsloglagerdefekt) && oRow.GetString("lplager") == ExeStart.DDws._wsloglagerdefekt)
                            {
                                #region Rückstand Defekt
                                // For a line in the store named by _wsloglagerdefekt, the 'E'
                                // receipts of that exact line are summed. Grouping by the already
                                // fixed item gives at most one row, whose sum becomes xWMSR.
                                table = dtDetail.DataTable.AsEnumerable()
                                .Where(table => table.GetInt("lpbelid") == oRow.GetInt("lpbelid") && table.GetInt("lpposnr") == oRow.GetInt("lpposnr") && table.GetString("lplager") == oRow.GetString("lplager") && table.GetInt("lpidnr") == oRow.GetInt("lpidnr") && table.GetString("lpstatus") == "E").GroupBy(table => new { lpidnr = table.GetInt("lpidnr") })
                                       .Select(grpRow => new
                                       {
                                           lpmgist = grpRow.Sum(r => r.GetDec("lpmgist")),
                                       })
                                       .ToDataTable("");

                                if (table != null && table.Rows.Count > 0)
                                {
                                    oRow["xWMSR"] = table.Rows[0].GetDec("lpmgist");
                                }
                                #endregion

                                #region xStatIds
                                // The lpid values of this line's 'E' receipts, joined by commas in
                                // table order.
                                cInlist = string.Join(",", dtDetail.DataTable.AsEnumerable()
                                    .Where(x => x.GetInt("lpbelid") == oRow.GetInt("lpbelid") && x.GetInt("lpposnr") == oRow.GetInt("lpposnr") && x.GetString("lplager") == oRow.GetString("lplager") && x.GetInt("lpidnr") == oRow.GetInt("lpidnr") && x.GetString("lpstatus") == "E")
                                    .Distinct().Select(r => r.GetInt("lpid")).ToList());

                                // An empty list means no 'E' receipts, so xStatIds keeps its
                                // placeholder and no rows are marked.
                                if (!string.IsNullOrWhiteSpace(cInlist))
                                {
                                    oRow["xStatIds"] = cInlist;
                                    if (oRow.GetInt("lpbelid") != 0)
                                    {
                                        // The position becomes the first id's last five digits, for
                                        // example 1234567 % 100000 = 34567.
                                        oRow["lpposnr"] = int.Parse(cInlist.Split(',')[0].Trim(), NumberStyles.Any) % 100000;
                                    }
                                    // Consumed receipt rows get -1 in lpbelid and lpidnr, so no
                                    // later filter on those columns matches them again. The list
                                    // is wrapped in commas before the search, so id 34 does not
                                    // match inside ",12,345,".
                                    dtDetail.DataTable.Update(x =>
                                    {
                                        x["lpbelid"] = -1;
                                        x["lpidnr"] = -1;
                                    }
                                    , r => ("," + cInlist + ",").Contains("," + r.GetInt("lpid").FormatNumberToString(10, 0).TrimStart() + ","));
                                }
                                #endregion
                            }
                        }

                        // Second pass: it picks up receipts not yet assigned and builds xStatIds
                        // for every line, including lines added without an order.
                        foreach (DataRow oRow in dStockTmp.DataTable.AsEnumerable())
                        {
                            #region noch nicht zugeordnete Warenzugänge
                            // This lookup ignores the position and uses only order id, store, item
                            // and nAssigned 0. Receipts of other positions of the same order can
                            // therefore fill a line that the first pass left empty, or overwrite
                            // values set there.
                            if (oRow.GetInt("lpbelid") > 0)
                            {
                                table = dtDetail.DataTable.AsEnumerable()
                                     .Where(table => table.GetInt("lpbelid") == oRow.GetInt("lpbelid") && table.GetString("lplager") == oRow.GetString("lplager") && table.GetInt("lpidnr") == oRow.GetInt("lpidnr") && table.GetInt("nAssigned") == 0)
                                     .GroupBy(table => new { lpstatus = table.GetString("lpstatus") })
                                     .OrderBy(grpRow => grpRow.Key.lpstatus)
                                     .Select(grpRow => new
                                     {
                                         lpstatus = grpRow.Key.lpstatus,
                                         lpdatum = grpRow.Max(r => r.GetDateTime("lpdatum")),
                                         lpmgist = grpRow.Sum(r => r.GetDec("lpmgist")),
                                         xKeyCount = grpRow.Sum(r => r.GetString("lpwekey") == " " ? 0 : 1),
                                         xBemCount = grpRow.Sum(r => string.IsNullOrWhiteSpace(VFPToolkit.Strings.Left(r.GetString("lpwebem"), 100)) ? 0 : 1),
                                     })
                                     .ToDataTable("");

                                if (table != null && table.Rows.Count > 0)
                                {
                                    oRow["xStatus"] = table.Rows[0].GetString("lpstatus");
                                    oRow["xWeDatum"] = table.Rows[0].GetDateTime("lpdatum");
                                    oRow["xMgIst"] = table.Rows[0].GetDec("lpmgist");
                                    oRow["xKeyCount"] = table.Rows[0].GetInt("xKeyCount");
                                    oRow["xBemCount"] = table.Rows[0].GetInt("xBemCount");
                                }
                            }
                            #endregion

                            #region xStatIds
                            // Rows already marked with -1 in the first pass cannot match here. For
                            // lines whose lpposnr the first pass replaced, the filter uses the new
                            // position.
                            cInlist = string.Join(",", dtDetail.DataTable.AsEnumerable()
                                .Where(x => x.GetInt("lpbelid") == oRow.GetInt("lpbelid") && x.GetInt("lpposnr") == oRow.GetInt("lpposnr") && x.GetString("lplager") == oRow.GetString("lplager") && x.GetInt("lpidnr") == oRow.GetInt("lpidnr") && x.GetString("lpstatus") == "E")
                                .Distinct().Select(r => r.GetInt("lpid")).ToList());

                            if (!string.IsNullOrWhiteSpace(cInlist))
                            {
                                oRow["xStatIds"] = cInlist;
                                if (oRow.GetInt("lpbelid") != 0)
                                {
                                    // As in the first pass, the first id gives the position.
                                    oRow["lpposnr"] = int.Parse(cInlist.Split(',')[0], NumberStyles.Any) % 100000;
                                }
                                // Marks the receipts taken here in the same way as the first pass.
                                dtDetail.DataTable.Update(x =>
                                {
                                    x["lpbelid"] = -1;
                                    x["lpidnr"] = -1;
                                }
                                , r => ("," + cInlist + ",").Contains("," + r.GetInt("lpid").FormatNumberToString(10, 0).TrimStart() + ","));
                            }
                            #endregion
                        }
                    }
                }
                else if (row.GetString("yyBelTyp") == "H")
                {
                    // Unrecorded quantities are added only for headers with lbstatkz "B" and when
                    // _ve2057EKBelastungAusVkGsAbDatum holds a valid date.
                    if (rowBelKop.GetString("lbstatkz") == "B" && !((DateTime?)ExeStart.DDve._ve2057EKBelastungAusVkGsAbDatum).IsInvalidDateTime())
                    {
                        #region sql webestlp
                        // Same webestlp query and status rule as in the order-form branch.
                        seekValue = bStatusEDetails ? "lpstatus = 'E'" : "lpstatus <> 'F'";
                        csql = @"
 SELECT webestlp.*,
 artyp, aranummer,  CAST(ISNULL(aspben, arben) as VARCHAR({0})) as arben, ardez, arekdez, arherstnr, arenaender, arweet,
 isnull(albestnr, '') as albestnr
 ,cast(0 as int)as nAssigned
 FROM webestlp WITH(NOLOCK)
 INNER JOIN ael WITH(NOLOCK) on lpidnr = aridnr
 LEFT JOIN aellief WITH(NOLOCK) on alidnr = aridnr and allnummer = {1}
 and almankey = {2}
 {3}
 WHERE {4} and lpliefnr = {5}
 and lpmankey = {6}
";
                        #endregion

                        var dt = DDRFreeSelect.bSuchToDataTable(string.Format(csql
                                                                , 150                                              //  {0} ARBEN
                                                                , aennr.CharExp()                                  // {1}
                                                                , ExeStart.DDman.cLief                             // {2}
                                                                , DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach          // {3}
                                                                , seekValue                                        // {4}
                                                                , aennr.CharExp()                                  // {5}
                                                                , ExeStart.DDman.cAktiverMandant                   // {6}
                        ), "");

                        if (dt.elOk && dt.enCount > 0)
                        {
                            foreach (DataRow dRow in dt.DataTable.AsEnumerable())
                            {
                                // The quantity not yet recorded is bpstueck minus xErfasst. For
                                // example, 5 minus 3 gives 2, while 0 or less adds nothing.
                                var qtyNotErfasst = dRow.GetDec("bpstueck") - dRow.GetDec("xErfasst");
                                if (qtyNotErfasst > 0)
                                {
                                    #region Das sind noch nicht erfasste Mengen! die in die Temp-Tabelle dtTmp eintragen
                                    // The sales price goes in with a negative sign, so bpvkpreis
                                    // 12.50 becomes lpekpreis -12.50.
                                    var cekpreis = -dRow.GetDec("bpvkpreis");
                                    // xAusRechkk "G" marks these added lines. In the merge path,
                                    // lines without an order number and with a non-blank
                                    // xAusRechkk are not matched against dtBelPosWe.
                                    dStockTmp.DataTable.Insert("xAusRechkk, lpidnr, lplager, lpstueck, lpekpreis, lpwaehrung"
                                        + ",lpkdbeltyp, lpkdbelnr, lpkdposnr, lpkdnummer, lpkdbelman, lpkdmankey"
                                        + ",bsbelnr, bskundennr, adname2"
                                        + ",artyp, aranummer, arben, ardez, arekdez, arherstnr, arenaender, arweet, albestnr"
                                        , new Object[] { "G", dRow.GetInt("bpidnr"), dRow.GetString("bplager"), qtyNotErfasst, cekpreis, dRow.GetString("bpwaehrung")
                                        , dRow.GetString("bpbeltyp"), dRow.GetInt("bpbelnr"), dRow.GetInt("bpposnr"), dRow.GetInt("bpkundennr"), dRow.GetInt("bpmankey"), dRow.GetInt("bskdmankey")
                                        , dRow.GetInt("bpbelnr"), dRow.GetInt("bpkundennr"), dRow.GetString("adname2")
                                        , dRow.GetString("artyp"), dRow.GetInt("aranummer"), dRow.GetString("arben"), dRow.GetInt("ardez"), dRow.GetInt("arekdez"), dRow.GetString("arherstnr"), dRow.GetInt("arenaender"), dRow.GetInt("arweet"), dRow.GetString("albestnr") }
                                   );
                                    #endregion
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Die Daten dtTmp in dtBelPosWe zusammenkopieren
                // dr and ndow are reset once here and not per row, so a loop iteration that finds
                // no row still sees the previous values.
                dr = null;
                ndow = 0;
                // Merge path: dtBelPosWe keeps its rows and only receives the new values. The else
                // branch replaces it completely.
                if (lAktualisieren)
                {
                    cAddWhere = "";
                    if (rowBelPosWe != null)
                        cAddWhere = rowBelPosWe.GetString("lpbeltyp") + rowBelPosWe.GetInt("lpbelnr").FormatNumberToString(9, 0);


                    cBelegGeaendert = "";
                    // If the existing table is not valid, nothing is merged and the result stays
                    // empty.
                    if (dtBelPosWe.elOk)
                    {
                        #region dtBelPosWe x-Spalten initialisieren
                        // Every existing row starts as not current. Rows that no line of dStockTmp
                        // marks current again are deleted below, provided at least one such row
                        // carries an order number.
                        dtBelPosWe.DataTable.ReplaceAll(oRow =>
                        {
                            oRow["xAktuell"] = false;
                            oRow["xStatus"] = "";
                            oRow["xStatIds"] = "";
                            oRow["xWeDatum"] = DBNull.Value;
                            oRow["xMgIst"] = 0;
                            oRow["xKeyCount"] = 0;
                            oRow["xBemCount"] = 0;
                        });
                        #endregion
                        if (dStockTmp.elOk)
                        {
                            #region Durchlaufen dStockTmp
                            // lGeaendert is set false only here, before the loop. Once a line sets
                            // it, each later line's lpbelnr is also added to cBelegGeaendert.
                            lGeaendert = false;
                            nCount = 0;

                            foreach (DataRow oRow in dStockTmp.DataTable.AsEnumerable())
                            {
                                // The key is type + order number (9) + position (5), built the same
                                // way from the rows of dtBelPosWe.
                                if (oRow.GetInt("lpbelnr") != 0) //Belegposition mit BelegID
                                {
                                    #region Durchlaufen dtBelPosWe (wenn es einen Beleg gibt)
                                    // Key of the new line in the same layout as the existing-row
                                    // keys.
                                    seekValue = oRow.GetString("lpbeltyp")
                                                + oRow.GetInt("lpbelnr").FormatNumberToString(9, 0)
                                                + oRow.GetInt("lpposnr").FormatNumberToString(5, 0);

                                    // With rowBelPosWe given, only that row can match. Every other
                                    // line with an order number falls through to the import branch
                                    // and is added as a new row.
                                    if (rowBelPosWe != null)
                                        dr = rowBelPosWe.GetString("lpbeltyp") + rowBelPosWe.GetInt("lpbelnr").FormatNumberToString(9, 0) + rowBelPosWe.GetInt("lpposnr").FormatNumberToString(5, 0) == seekValue ? rowBelPosWe : null;
                                    else
                                        dr = dtBelPosWe.DataTable.AsEnumerable().Where(x => seekValue == x.GetString("lpbeltyp") + x.GetInt("lpbelnr").FormatNumberToString(9, 0) + x.GetInt("lpposnr").FormatNumberToString(5, 0)).FirstOrDefault();

                                    if (dr != null)
                                    {
                                        // The row index is taken so that the same row can be
                                        // written through Rows[ndow] and marked current
                                        // afterwards.
                                        ndow = dtBelPosWe.DataTable.Rows.IndexOf(dr);
                                        dtBelPosWe.DataTable.Rows[ndow]["xStatus"] = oRow.GetString("xStatus");
                                        dtBelPosWe.DataTable.Rows[ndow]["xStatIds"] = oRow.GetString("xStatIds");
                                        // The date is copied as it is; the other values are
                                        // stored as strings and rely on the column types to
                                        // convert them back.
                                        dtBelPosWe.DataTable.Rows[ndow]["xWeDatum"] = oRow["xWeDatum"];
                                        dtBelPosWe.DataTable.Rows[ndow]["xMgIst"] = oRow.GetString("xMgIst");
                                        dtBelPosWe.DataTable.Rows[ndow]["xKeyCount"] = oRow.GetString("xKeyCount");
                                        dtBelPosWe.DataTable.Rows[ndow]["xBemCount"] = oRow.GetString("xBemCount");
                                        // A different item at the same order position counts as a
                                        // change to the order.
                                        if (dr.GetInt("lpidnr") != oRow.GetInt("lpidnr"))
                                        {
                                            lGeaendert = true;
                                        }
                                        else
                                        {
                                            // The quantity is only updated when none of the seven
                                            // booked quantities is filled on the existing row. For
                                            // example, lpstueck 10 replaced by 8 with no bookings
                                            // writes 8 and marks the order changed.
                                            if (dr.IsFieldEmpty("lpteilst", "lpbest2", "lpresbst", "lpfakbst", "lpbestwe", "lprepbest", "lperled")
                                                && dr.GetDec("lpstueck") != oRow.GetDec("lpstueck"))
                                            {
                                                dtBelPosWe.DataTable.Rows[ndow]["lpstueck"] = oRow.GetDec("lpstueck");
                                                lGeaendert = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Lines that do not exist yet are added and committed at
                                        // once, so they are not reported as changes, and count as
                                        // current.
                                        dtBelPosWe.DataTable.ImportRow(oRow);
                                        // AcceptChanges commits the whole table, so the value
                                        // changes made to earlier rows in this loop are committed
                                        // as well.
                                        dtBelPosWe.DataTable.AcceptChanges();
                                        // ImportRow appends at the end, so the new row is the last
                                        // one.
                                        ndow = dtBelPosWe.DataTable.Rows.Count - 1;
                                        dr = dtBelPosWe.DataTable.Rows[ndow];
                                    }
                                    #endregion
                                }
                                else // Belegposition ohne BelegID    Ids könnten doppelt vorkommen
                                {
                                    // Lines without an order number and without the xAusRechkk
                                    // marker are matched on item alone, against existing rows that
                                    // also have no order number, taking the first such row.
                                    if (string.IsNullOrWhiteSpace(oRow.GetString("xAusRechkk")))
                                    {
                                        #region Durchlaufen dtBelPosWe (wenn es keinen Beleg gibt)
                                        if (rowBelPosWe != null)
                                            dr = rowBelPosWe.GetInt("lpbelnr") == 0
                                                    && rowBelPosWe.GetInt("lpidnr") == oRow.GetInt("lpidnr") ? rowBelPosWe : null;
                                        else
                                            dr = dtBelPosWe.DataTable.AsEnumerable().Where(x => x.GetInt("lpbelnr") == 0
                                                                    && x.GetInt("lpidnr") == oRow.GetInt("lpidnr")).FirstOrDefault();

                                        // When no existing row has this item, nothing is imported
                                        // for the line.
                                        if (dr != null)
                                        {
                                            ndow = dtBelPosWe.DataTable.Rows.IndexOf(dr);
                                            dtBelPosWe.DataTable.Rows[ndow]["xStatus"] = oRow.GetString("xStatus");
                                            dtBelPosWe.DataTable.Rows[ndow]["xStatIds"] = oRow.GetString("xStatIds");
                                            dtBelPosWe.DataTable.Rows[ndow]["xWeDatum"] = oRow["xWeDatum"];
                                            dtBelPosWe.DataTable.Rows[ndow]["xMgIst"] = oRow.GetString("xMgIst");
                                            dtBelPosWe.DataTable.Rows[ndow]["xKeyCount"] = oRow.GetString("xKeyCount");
                                            dtBelPosWe.DataTable.Rows[ndow]["xBemCount"] = oRow.GetString("xBemCount");
                                            if (dr.IsFieldEmpty("lpteilst", "lpbest2", "lpresbst", "lpfakbst", "lpbestwe", "lprepbest", "lperled")
                                                && dr.GetDec("lpstueck") != oRow.GetDec("lpstueck"))
                                            {
                                                dtBelPosWe.DataTable.Rows[ndow]["lpstueck"] = oRow.GetDec("lpstueck");
                                                lGeaendert = true;
                                            }
                                            else
                                            {
                                                dtBelPosWe.DataTable.ImportRow(oRow);
                                                dtBelPosWe.DataTable.AcceptChanges();
                                            }
                                        }
                                        #endregion
                                    }
                                }

                                // Marks the matched or imported row as current, which protects it
                                // from the deletion below.
                                if (dr != null)
                                {
                                    dtBelPosWe.DataTable.Rows[ndow]["xAktuell"] = true;
                                }

                                #region mehr Statistiken als Bestellmenge => Belegänderung!
                                // Extra change rule, applied only when LizLeft reports true for
                                // its text and _ve1334Logistikschnittstelle is 5. nCount is
                                // Occurence's result plus one, and a line whose xMgIst is below
                                // nCount marks its order changed.
                                if (!lGeaendert && !string.IsNullOrWhiteSpace(oRow.GetString("xStatIds")) && ExeStart.DDdspath.LizLeft("RENLAVEL Comp") && ExeStart.DDve._ve1334Logistikschnittstelle == 5)
                                {
                                    nCount = ",".Occurence(oRow.GetString("xStatIds")) + 1;
                                    if (oRow.GetDec("xMgIst") < nCount)

                                    {
                                        lGeaendert = true;
                                    }
                                }

                                #endregion 

                                if (lGeaendert)
                                {
                                    // Each order number is added between commas. Starting empty,
                                    // 4711 gives ",4711,", and 4712 then gives ",4711,,4712,".
                                    if (!("," + cBelegGeaendert + ",").Contains(oRow.GetInt("lpbelnr").ToString() + ","))
                                    {
                                        cBelegGeaendert = cBelegGeaendert + "," + oRow.GetInt("lpbelnr").ToString() + ",";
                                    }
                                }
                            }
                            #endregion
                            #region dtBelPosWe - die weggefallenen Belegpositionen werden gelöscht
                            // Order numbers of rows that were not marked current. Their orders
                            // count as changed because lines disappeared.
                            var result = dtBelPosWe.DataTable.AsEnumerable()
                                        .Where(row => !row.GetBool("xAktuell") && row.GetInt("lpbelnr") > 0)
                                        .GroupBy(grpRow => grpRow.GetInt("lpbelnr"))
                                        .Select(grpRow => grpRow.Key);
                            if (result != null && result.Count() > 0)
                            {
                                foreach (int i in result)
                                {
                                    if (!("," + cBelegGeaendert + ",").Contains(i.ToString() + ","))
                                    {
                                        cBelegGeaendert = cBelegGeaendert + "," + i.ToString() + ",";
                                    }
                                }
                                // Deletes every row not marked current, including rows without an
                                // order number. This happens only when at least one such row has
                                // an order number.
                                dtBelPosWe.DataTable.DeleteFor(row => !row.GetBool("xAktuell"));
                            }
                            int xSelNCount = 0;
                            if (!string.IsNullOrWhiteSpace(cBelegGeaendert))
                            {
                                // Counts selected rows that belong to changed orders. The list is
                                // wrapped in commas so ",4711," is found in ",,4711,,4712,,".
                                xSelNCount = dtBelPosWe.DataTable.AsEnumerable().Where(row => ("," + cBelegGeaendert + ",").IndexOf("," + row.GetInt("lpbelnr") + ",") > -1 && row.GetBool("xselect")).Count();
                                if (xSelNCount > 0)
                                {
                                    // Deselects every row of the changed orders.
                                    dtBelPosWe.DataTable.Update(
                                        row => row["xselect"] = 0,
                                        whr => ("," + cBelegGeaendert + ",").IndexOf("," + whr.GetInt("lpbelnr") + ",") > -1
                                    );
                                }
                                else
                                {
                                    // If no row of a changed order was selected, the change is not
                                    // reported and the method returns an empty string.
                                    cBelegGeaendert = "";
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(cBelegGeaendert))
                            {
                                // The first character is a comma and is cut off. For example,
                                // ",4711,,4712," appears as "[4711,,4712,]" under the resource
                                // text.
                                cMessage = mellaVio.Properties.Resources._t0245_2_belege_wurden_geaendert + "\r\n[" + cBelegGeaendert.Substring(1) + "]";
                            }
                            else
                            {
                                cMessage = "";
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    #region Sonderwährungen
                    // The first currency row is the header currency at rate 1 and unit 1. Other
                    // line currencies start at 0. A currency the table held a rate for before
                    // (the header's and the home currency) gets that rate back below.
                    var kurse = dtWeWae.Copy();
                    dtWeWae.Clear();
                    dtWeWae.Insert("wwWae, wwKurs, wwEinh"
                                 , new Object[] { rowBelKop.GetString("lbwaehrung"), 1, 1 }
                                 );

                    // Each line currency other than the header currency, taken once.
                    var distinctWae = dStockTmp.DataTable.AsEnumerable().Where(row => row.GetString("lpwaehrung") != rowBelKop.GetString("lbwaehrung"))
                                        .GroupBy(grpRow => grpRow.GetString("lpwaehrung"))
                                        .Select(grpRow => grpRow.Key).ToList();
                    // A new currency starts with rate and unit 0 until a rate is entered.
                    foreach (string s in distinctWae) dtWeWae.Insert("wwWae, wwKurs, wwEinh", new Object[] { s, 0, 0 });

                    // A currency that had a rate before gets it back.
                    foreach (DataRow oRow in kurse.AsEnumerable())
                    {
                        // Currencies of the old table that no line uses any more are not added
                        // back; only rows that already exist receive the old values, and this can
                        // include the header currency row.
                        foreach (DataRow oRow1 in dtWeWae.AsEnumerable().Where(x => x.GetString("wwWae") == oRow.GetString("wwWae")))
                        {
                            oRow1["wwKurs"] = oRow.GetDec("wwKurs");
                            oRow1["wwEinh"] = oRow.GetDec("wwEinh");
                        }
                    }
                    #endregion
                    // The merge path reads and writes xAktuell and xselect on the table handed
                    // over here, so both columns must exist on it.
                    dStockTmp.DataTable.Columns.Add(new DataColumn { DataType = typeof(int), ColumnName = "xAktuell", DefaultValue = false });
                    dStockTmp.DataTable.Columns.Add(new DataColumn { DataType = typeof(int), ColumnName = "xselect", DefaultValue = false });
                    // From here the caller's ref variable points to the freshly loaded table, and
                    // the old dtBelPosWe is no longer referenced through it.
                    dtBelPosWe = dStockTmp;

                    #region dtBelPosWe, es wird immer die Artikelbezeichnung und -nummer des vorrangegangenen Graveuranstandteils geholt.
                    // ll and ln are set by each row in turn: a row with lpgrund "G" gets its own
                    // row index in lpGRecno and keeps its arenaender, while every other row gets 0
                    // in both. A "G" row at index 0 therefore also ends up with lpGRecno 0.
                    var ll = 0;
                    var ln = 0;
                    foreach (var ro in dtBelPosWe.DataTable.AsEnumerable())
                    {
                        if (ro.GetString("lpgrund") == "G")
                        {
                            ll = ro.GetInt("arenaender");
                            ln = dtBelPosWe.DataTable.Rows.IndexOf(ro);
                        }
                        else
                        {
                            ln = 0;
                            ll = 0;
                        }
                        ro["lpGRecno"] = ln;
                        ro["arenaender"] = ll;
                    }
                    #endregion
                    // With yyBearbArt "T", the booked quantities of the caller's lines in dtBelPos
                    // are copied back onto the matching loaded lines, which the main query
                    // returned with 0 in those seven columns.
                    if (row.GetString("yyBearbArt") == "T")
                    {
                        #region Durchlaufen dtBelPos
                        foreach (DataRow oRow in dtBelPos.AsEnumerable())
                        {
                            // Same composite key as in the merge path, built from the dtBelPos
                            // row.
                            seekValue = oRow.GetString("lpbeltyp") + oRow.GetInt("lpbelnr").FormatNumberToString(9, 0) + oRow.GetInt("lpposnr").FormatNumberToString(5, 0);
                            if (rowBelPosWe != null)
                                dr = rowBelPosWe.GetString("lpbeltyp") + rowBelPosWe.GetInt("lpbelnr").FormatNumberToString(9, 0) + rowBelPosWe.GetInt("lpposnr").FormatNumberToString(5, 0) == seekValue ? rowBelPosWe : null;
                            else
                                dr = dtBelPosWe.DataTable.AsEnumerable().Where(x => seekValue == x.GetString("lpbeltyp") + x.GetInt("lpbelnr").FormatNumberToString(9, 0) + x.GetInt("lpposnr").FormatNumberToString(5, 0)).FirstOrDefault();

                            if (dr != null)
                            {
                                ndow = dtBelPosWe.DataTable.Rows.IndexOf(dr);
                                // The quantities are copied only when the item at that position is
                                // the same.
                                if (dtBelPosWe.DataTable.Rows[ndow].GetInt("lpidnr") == oRow.GetInt("lpidnr"))
                                {
                                    // The values are assigned as strings, so the DataTable column
                                    // types must convert them back to numbers.
                                    dtBelPosWe.DataTable.Rows[ndow]["lpteilst"] = oRow.GetString("lpteilst");
                                    dtBelPosWe.DataTable.Rows[ndow]["lpbest2"] = oRow.GetString("lpbest2");
                                    dtBelPosWe.DataTable.Rows[ndow]["lpresbst"] = oRow.GetString("lpresbst");
                                    dtBelPosWe.DataTable.Rows[ndow]["lpfakbst"] = oRow.GetString("lpfakbst");
                                    dtBelPosWe.DataTable.Rows[ndow]["lpbestwe"] = oRow.GetString("lpbestwe");
                                    dtBelPosWe.DataTable.Rows[ndow]["lprepbest"] = oRow.GetString("lprepbest");
                                    dtBelPosWe.DataTable.Rows[ndow]["lperled"] = oRow.GetString("lperled");
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion
            }
            // Empty unless the merge path found changed orders that still had selected rows.
            return cMessage;
        }
        #endregion

    }
    #endregion

}
