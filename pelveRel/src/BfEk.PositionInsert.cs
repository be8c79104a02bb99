/*
 * Builds, as one space-joined SQL text, the statements that store the positions of a purchasing
 * document (Beleg) in bestlp and carry their effects into related tables. Ek_BelPosInsert walks
 * the rows of dtBelPos and, for most of them, queues an INSERT plus optional bestlplago, aellief,
 * webestlp, webestsn, webestqk, bestw and bestkk statements in stringValue. Stock, price and Ek2
 * changes are requested through the passed BfSqlAelTran. Which branches run depends on the type
 * letter yyBelTyp and the flag yyBelNeu in the first dtAbw row, on header values in the first
 * dtBelKopf row and on many ExeStart.DDve settings. The DDretBool ullDir carries each booking
 * result; once it is false the loop stops and the text ends with the marker #ERROR#.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Data.Common;
using ExeStart;

namespace pelveRel
{
    internal static partial class BfEk
    {
        /// <summary>
        /// Returns the collected statements joined by single spaces; when dtBelPos is null the list
        /// stays empty and the result is an empty string. When dtBelPos is given, dtAbw and
        /// dtBelKopf must each hold at least one row. cBelegNr is split into type and number by
        /// Extensions.GetBelTyp and GetBelNr. messageBox is handed on by reference to
        /// Ek_ReinEkBerechnen. dtBelLago supplies per-location quantities. nSpeichernAls 9 selects
        /// its own booking branch. lTerminUebernehmen lets type F rows keep their own LPTERMIN.
        /// </summary>
        internal static string Ek_BelPosInsert(ref BfSqlAelTran oTran, int nBelId, string cBelegNr, System.Data.DataTable dtBelPos, System.Data.DataTable dtAbw, System.Data.DataTable dtBelKopf, ref string messageBox, System.Data.DataTable dtBelLago = null, bool belImportForm = false, int nSpeichernAls = 0, bool lTerminUebernehmen = false)
        {
            //Belegaenderung mit Historie
            var stringValue = new List<string>();
            // drAbw and drBo are fixed for the whole call, while drAel is refilled from a bestlp
            // lookup in each row that needs one.
            DataRow drAbw, drBo, drAel;
            // Reset to 0 for every row and raised by one before the insert; the value is written
            // into the new bestlp row, into the row's xPosNrNeu and into bestlplago and webest*
            // renumbering statements.
            int nPosNr;
            // cWaehrung, cGrund and cLager are read from the referenced order position before the
            // bestlp UPDATE and the stock booking that use them.
            string cNeuBeleg, cWaehrung, cGrund, cLager;
            // Holds mlbestand minus mlmaxbest from aellager; only a positive result is booked back
            // out.
            decimal nErgZugang;
            DDretDataTable retTable;
            // Set inside the loop once a row of a lager listed in _gcUmLaeger has been handled
            // with success; after the loop it causes a single call to Ek_UmbuchSchein.
            bool umbuchungAnzegen = false;
            //
            if (dtBelPos != null)
            {
                // Rows[0] throws when dtAbw has no rows, so a non-null dtBelPos needs a filled
                // dtAbw. yyBelTyp and yyBelNeu from this row steer almost every branch below.
                drAbw = dtAbw.Rows[0];
                // Document header row: supplier number LBLIEFNR, currency lbwaehrung, lbueinh,
                // lbukurs and the status letter lbstatkz are read from it for every position.
                drBo = dtBelKopf.Rows[0];
                bool ebd_Flag = drAbw.GetString("yyBelTyp") == "F";
                // WHERE fragment that addresses the referenced order position in bestlp through
                // lpubelnr, lpubeltyp and the active mandant. It is rebuilt only in the insert
                // branch, and the SELECT, UPDATE and DELETE statements of the booking branches
                // reuse it.
                string queryackeckmbest = "";
                // One logistics booking object serves all rows; Bestand0 is called on it before
                // its BookInventory fields are filled for each use.
                Logistik.BuchenBestaendeJeLagerOrt logistik_WE_BEBuchungen = new Logistik.BuchenBestaendeJeLagerOrt(null);
                // Starts true so the first row can run its booking block. Each booking call
                // overwrites it, and a false value skips the later steps of the row and then ends
                // the loop.
                DDretBool ullDir = new DDretBool(true);
                //
                foreach (DataRow row in dtBelPos.AsEnumerable())
                {
                    // Per-row reset, so no position number or new document text carries over from
                    // the previous row.
                    nPosNr = 0;
                    cNeuBeleg = "";
                    //
                    if (!(drAbw.GetString("yyBelTyp") == "B" && row.GetDec("LPSTUECK") == decimal.Zero && ExeStart.DDve._ve829EkMenge0EkPreisSpeichern))
                    {
                        // Reached unless the document is type B, the row's LPSTUECK is zero and
                        // _ve829EkMenge0EkPreisSpeichern is set; those rows get no bestlp insert
                        // but still run the booking steps below.
                        nPosNr += 1;
                        // xPosNrNeu and xNeuBeleg are written back into the row because the serial
                        // list update (EK_BelSerienUpdatePos) reads them from the row later.
                        row["xPosNrNeu"] = nPosNr;
                        row["xNeuBeleg"] = cBelegNr;
                        // Only new documents copy the new position number into lpposalt; for
                        // existing ones the row's lpposalt is inserted unchanged.
                        if (drAbw.GetBool("yyBelNeu")) row["lpposalt"] = nPosNr;
                        //
                        queryackeckmbest = " lpbelnr = " + row.GetInt("lpubelnr").CharExp() + " and lpbeltyp = " + row.GetString("lpubeltyp").CharExp(false) + " and lpmankey = " + DDman.cAktiverMandant;
                        //
                        decimal ekNeu = row.GetDec("lpkalkek");
                        // A single blank is the default for lpresdir. Later the stock booking
                        // tests lpresdir: any non-blank value books lpresbst into Dirbest, a blank
                        // one into ResBest.
                        string asc = " ";
                        // Only type F rows with a reserved quantity lpresbst above zero, and only
                        // when both _ve1399EkWeMitKdBelegOhneMischEk and _ve421EKinVkVorbAufloesen
                        // are set, can switch lpresdir to D.
                        if (drAbw.GetString("yyBelTyp") == "F" && row.GetDec("lpresbst") > decimal.Zero)
                        {
                            // in den Bestand buchung mit kunden
                            if (ExeStart.DDve._ve1399EkWeMitKdBelegOhneMischEk && ExeStart.DDve._ve421EKinVkVorbAufloesen)
                            {
                                // Looks up the customer document named by lpkdbelnr, lpkdbeltyp
                                // and lpkdbelman in bestkk; only whether a row exists is used, not
                                // the bsdirekt value.
                                var query = " SELECT bsdirekt FROM bestkk WITH(NOLOCK) WHERE bsbelnr = " + row.GetInt("lpkdbelnr").CharExp() + " and bsbeltyp = " + row.GetString("lpkdbeltyp").CharExp(false) + " and bsmankey = " + row.GetInt("lpkdbelman").CharExp();
                                var dataTable = DDRFreeSelect.bSuchToDataTable(query, "");
                                // Any hit in bestkk turns asc into D; a failed or empty query
                                // leaves the blank.
                                if (dataTable.elOk && dataTable.enCount > 0) asc = "D";
                            }
                        }
                        // Written into the row itself so that the insert and the later
                        // ResBest/Dirbest choice read the same value.
                        row["lpresdir"] = asc;
                        // The two fragments below are spliced into the bestlp INSERT, the first
                        // into the column list and the second into VALUES at the matching place;
                        // both end in a comma or are empty together, which keeps the column and
                        // value counts equal. The INSERT takes most values from the row, supplier,
                        // currency, lbueinh and lbukurs from the header, lpmandwaeh from
                        // _ve006Waehrungskuerzel, and forces LPTEILST to 0 for type H. The
                        // statement is only queued in stringValue.
                        string sql_InsertZusatzSpalten_dbfile;
                        string sql_InsertZusatzSpalten_sql;
                        // With _ve1644EindeutigePosID the insert also fills lpposid: a blank row
                        // value lets SQL Server create one with newid(), a present value is kept.
                        if (ExeStart.DDve._ve1644EindeutigePosID)
                        {
                            sql_InsertZusatzSpalten_dbfile = "lpposid,";
                            if (string.IsNullOrWhiteSpace(row.GetString("lpposid")))
                                sql_InsertZusatzSpalten_sql = "newid()" + ",";
                            else sql_InsertZusatzSpalten_sql = row.GetString("lpposid").CharExp(false) + ",";
                        }
                        else { sql_InsertZusatzSpalten_dbfile = ""; sql_InsertZusatzSpalten_sql = ""; }
                        string zusben_lpzusben_or_empty = (row.GetString("lpzusben") == row.GetString("arben") && string.IsNullOrWhiteSpace(row.GetString("lpdistrib")) 
                            ? "" : row.GetString("lpzusben")).CharExp(false) + ",";
                        //******************
                        string cSql = @"
 INSERT into bestlp (LPMANKEY, LPBELID, LPBELTYP, LPBELNR, LPPOSNR, LPIDNR, LPLIEFNR, LPLAGER, LPSTUECK, LPTEILST, LPBEST2, LPRESBST, lpresdir,
 LPFAKBST, LPBESTWE, LPREPBEST, LPERLED, LPEKPREIS, LPBESTAND, LPMWST, LPWAEHRUNG, LPUEINH, LPUKURS, LPTERMIN, lptermart, lpsammstat, LPRMANR,
 LPKUNDENNR, LPKDPOSNR, LPZUSATZT, LPMAHN1, LPMAHN2, LPMAHN3, LPMAHNSP, LPMAHNSPB, lpmahnnr, lpmahndat, lpmahnmg, LPVERSAND, LPVERPACK,
 LPVERSICH, LPVERSINT, lpubeltyp, lpubelnr, lpuposnr, lpudatum, lputermin, lputermart, lptauidnr, lpmandwaeh, lpzoll, lpfracht, lpkdbeltyp,
 lpkdbelnr, lpkdnummer, lpkdbelman, lpkdmankey, lpzusben, lpekwae, lpurwae, lpurkurs, lpureinh, lpaufschl0, lpaufschl1, lpaufschl2, lpaufschl3,
 lpearkost, lpbonus, lpkalkek, lpdistrib, lpbestnr, lpposalt, lpek2we, lpgrund,
 " + sql_InsertZusatzSpalten_dbfile + @"
 lpvertlag, lprablag, lphinwavk, lpzusatzxml, lpwezuschl, lpbelrab)
 VALUES(
 " + DDman.cAktiverMandant + @",
 " + nBelId.CharExp() + @",
 " + Extensions.GetBelTyp(cBelegNr).CharExp(false) + @",
 " + Extensions.GetBelNr(cBelegNr).CharExp() + @",
 " + nPosNr.CharExp() + @",
 " + (row.GetInt("LPIDNR")).CharExp() + @",
 " + (drBo.GetInt("LBLIEFNR")).CharExp() + @",
 " + (row.GetString("LPLAGER")).CharExp(false) + @",
 " + (row.GetDec("LPSTUECK")).CharExp() + @",
 " + (drAbw.GetString("yyBelTyp") == "H" ? "0" : (row.GetDec("LPTEILST")).CharExp()) + @",
 " + row.GetDec("LPBEST2").CharExp() + @",
 " + row.GetDec("lpresbst").CharExp() + @",
 " + asc.CharExp(false) + @", 

 " + row.GetDec("LPFAKBST").CharExp() + @",
 " + row.GetDec("LPBESTWE").CharExp() + @",
 " + row.GetDec("LPREPBEST").CharExp() + @",
 " + row.GetDec("LPERLED").CharExp() + @",
 " + row.GetDec("LPEKPREIS").CharExp() + @",
 " + (row.GetString("LPBESTAND")).CharExp(false) + @",
 " + (row.GetInt("LPMWST")).CharExp() + @",
 " + (drBo.GetString("lbwaehrung")).CharExp(false) + @",
 " + drBo.GetDec("lbueinh").CharExp() + @",
 " + drBo.GetDec("lbukurs").CharExp() + @",
 " + ("ABCD".Contains((drAbw.GetString("yyBelTyp"))) || (lTerminUebernehmen && drAbw.GetString("yyBelTyp") == "F") ? row.GetDateTime("LPTERMIN").CharExp(false) : DDsql.fSysDateC(false)) + @",
  " + row.GetString("lptermart").CharExp(false) + @",
  " + row.GetString("lpsammstat").CharExp(false) + @",

 " + row.GetString("LPRMANR").CharExp(false) + @",
 " + row.GetInt("LPKUNDENNR").CharExp() + @",
 " + row.GetInt("LPKDPOSNR").CharExp() + @",
 " + row.GetString("LPZUSATZT").CharExp(false) + @",
 " + row.GetDateTime("LPMAHN1").CharExp(false) + @",
 " + row.GetDateTime("LPMAHN2").CharExp(false) + @",
 " + row.GetDateTime("LPMAHN3").CharExp(false) + @",
 " + row.GetInt("LPMAHNSP").CharExp() + @",

 " + row.GetDateTime("LPMAHNSPB").CharExp(false) + @",
 " + row.GetInt("lpmahnnr").CharExp() + @",
 " + row.GetDateTime("lpmahndat").CharExp(false) + @",
 " + row.GetDec("lpmahnmg").CharExp() + @",
 " + row.GetDec("LPVERSAND").CharExp() + @",
 " + row.GetDec("LPVERPACK").CharExp() + @",
 " + row.GetDec("LPVERSICH").CharExp() + @",
 " + row.GetDec("LPVERSINT").CharExp() + @",
 " + row.GetString("lpubeltyp").CharExp(false) + @",
 " + row.GetInt("lpubelnr").CharExp() + @",
 " + row.GetInt("lpuposnr").CharExp() + @",
 " + row.GetDateTime("lpudatum").CharExp(false) + @",
 
 " + row.GetDateTime("lputermin").CharExp(false) + @",
 " + row.GetString("lputermart").CharExp(false) + @",
 " + row.GetInt("lptauidnr").CharExp() + @",
 " + ExeStart.DDve._ve006Waehrungskuerzel.CharExp(false) + @",
 " + row.GetDec("lpzoll").CharExp() + @",
 " + row.GetDec("lpfracht").CharExp() + @",
 " + (row.GetInt("lpkdbelnr") == 0 ? "" : row.GetString("lpkdbeltyp")).CharExp(false) + @",
 " + row.GetInt("lpkdbelnr").CharExp() + @",
 " + (row.GetInt("lpkdbelnr") == 0 ? "" : row.GetInt("lpkdnummer").ToString()).CharExp(false) + @",

 " + row.GetInt("lpkdbelman").CharExp() + @",
 " + row.GetInt("lpkdmankey").CharExp() + @",
 " + (row.GetString("lpzusben") == row.GetString("arben") && string.IsNullOrWhiteSpace(row.GetString("lpdistrib")) ? "''" : row.GetString("lpzusben")).CharExp(false) + @",

 " + row.GetDec("lpekwae").CharExp() + @",
 " + row.GetString("lpurwae").CharExp(false) + @",
 " + row.GetDec("lpurkurs").CharExp() + @",
 " + row.GetDec("lpureinh").CharExp() + @",
 " + row.GetDec("lpaufschl0").CharExp() + @",
 " + row.GetDec("lpaufschl1").CharExp() + @",
 " + row.GetDec("lpaufschl2").CharExp() + @",
 " + row.GetDec("lpaufschl3").CharExp() + @",
 " + row.GetDec("lpearkost").CharExp() + @",
 " + row.GetDec("lpbonus").CharExp() + @",
 " + row.GetDec("lpkalkek").CharExp() + @",
 " + row.GetString("lpdistrib").CharExp(false) + @",

 " + row.GetString("lpbestnr").CharExp(false) + @",
 " + row.GetInt("lpposalt").CharExp() + @",
 " + row.GetDec("lpek2we").CharExp() + @",
 " + row.GetString("lpgrund").CharExp(false) + @",
 " + sql_InsertZusatzSpalten_sql + @"
 " + row.GetString("lpvertlag").CharExp(false) + @",
 " + row.GetDec("lprablag").CharExp() + @",
 " + (row.GetString("lphinwavk")).CharExp(false) + @",
 " + (row.GetString("lpzusatzxml")).CharExp(false) + @",
 " + row.GetDec("lpwezuschl").CharExp() + @",
 " + row.GetDec("lpbelrab").CharExp() + @")
";
                        //******************
                        stringValue.Add(cSql);
                        //
                        // Lagerortbestände updaten #Lagerortbestände#
                        if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && cBelegNr.FirstOrDefault() == 'D')
                        {
                            // The branch above requires _ve1030BestaendeJeLagerortbuchen and a
                            // cBelegNr whose first character is D; FirstOrDefault on an empty
                            // cBelegNr yields the null character, which does not match. Without
                            // dtBelLago no location rows are written.
                            if (dtBelLago != null)
                            {
                                // Location rows belong to this position when their boposnr equals
                                // the row's xRecNo; they are stored under the new nPosNr. Example:
                                // a row with xRecNo 3 takes every dtBelLago row with boposnr 3.
                                var collec = dtBelLago.AsEnumerable().Where(rows => rows.GetInt("boposnr") == row.GetInt("xRecNo"))
                                    .Select(rows => new {   boidnr = rows.GetInt("boidnr"), 
                                                            bolager = rows.GetString("bolager"), 
                                                            bolago1 = rows.GetString("bolago1"), 
                                                            bostueck = rows.GetDec("bostueck") });

                                //
                                if (collec != null)
                                {
                                    // Each matching location row yields its own bestlplago insert,
                                    // so a position split over two storage places gives two
                                    // statements.
                                    foreach (var item in collec.AsEnumerable())
                                    {
                                        // The key columns repeat mandant, nBelId, document type
                                        // and number and the new position number of the bestlp
                                        // insert, so the location rows line up with the position
                                        // just queued.
                                        cSql = @"
 INSERT into bestlplago
 (BOMANKEY,
 BOBELID,
 BOBELTYP,
 BOBELNR,
 BOPOSNR,
 BOIDNR,
 BOLAGER,
 BOLAGO1,
 BOSTUECK
 )VALUES(
 " + ExeStart.DDman.cAktiverMandant + @",
 " + nBelId.CharExp() + @",
 " + Extensions.GetBelTyp(cBelegNr).CharExp(false) + @",
 " + Extensions.GetBelNr(cBelegNr).CharExp() + @",
 " + nPosNr.CharExp() + @",
 " + item.boidnr.CharExp() + @",
 " + item.bolager.CharExp(false) + @",
 " + (item.bolago1).CharExp(false) + @",
 " + (item.bostueck).CharExp() + @")
";
                                        stringValue.Add(cSql);
                                    }
                                }
                            }
                        }
                    }
                    //
                    // set_ek_preis !!!!!!!
                    if (ExeStart.DDve._ve287EKPreiseAktualisieren && " G".Contains(row.GetString("lpgrund")) && (ExeStart.DDve._ve890EkLiefPreisNurBS ? "B" : "BF").Contains(drAbw.GetString("yyBelTyp")))
                    {
                        // Reached for every row, inserted or not, when _ve287EKPreiseAktualisieren
                        // is set, lpgrund is blank or G and the type is B, or B or F when
                        // _ve890EkLiefPreisNurBS is off. An empty lpgrund or yyBelTyp also passes,
                        // since Contains with an empty string is true.
                        string sAltAelDatum;
                        // Type B with _ve934EkLiefPreisLiefertermin dates the price by the row's
                        // LPTERMIN; all other cases use the SQL server date from DDsql.fSysDateC.
                        if (drAbw.GetString("yyBelTyp") == "B" && ExeStart.DDve._ve934EkLiefPreisLiefertermin == true)
                            sAltAelDatum = row.GetDateTime("LPTERMIN").CharExp(false);
                        else
                            sAltAelDatum = DDsql.fSysDateC(false);
                        //
                        string cWaehrungAel = string.IsNullOrWhiteSpace(row.GetString("lpurwae")) ? drBo.GetString("lbwaehrung") : row.GetString("lpurwae");
                        // Conditional insert-or-update of the supplier price in aellief for item
                        // LPIDNR and supplier LBLIEFNR; the price written is lpekwae and the
                        // currency is lpurwae, or the header currency when lpurwae is blank. The
                        // existence check filters almankey by cAktiverMandant, while the insert
                        // and the update use DDman.cLief.
                        string cSql = @"
 if not exists (select alidnr from aellief with(nolock)
 where alidnr = " + (row.GetInt("LPIDNR")).CharExp() + @"
 and allnummer = " + drBo.GetInt("LBLIEFNR").CharExp() + @"
 and almankey = " + DDman.cAktiverMandant + @")
 insert into aellief
 (alidnr, allnummer, almankey, alekpreis, aldatum, alwaehrung)
 Values (
 " + (row.GetInt("LPIDNR")).CharExp() + @",
 " + (drBo.GetInt("LBLIEFNR")).CharExp() + @",
 " + ExeStart.DDman.cLief + @",
 " + row.GetDec("lpekwae").CharExp() + @",
 " + sAltAelDatum + @",
 " + cWaehrungAel.CharExp(false) + @")
 else
 update aellief
 SET alekpreis = " + row.GetDec("lpekwae").CharExp() + @",
 aldatum = " + sAltAelDatum + @",
 alwaehrung = " + cWaehrungAel.CharExp(false) + @",
 updtime = default
 WHERE alidnr = " + (row.GetInt("LPIDNR")).CharExp() + @"
 and allnummer = " + drBo.GetInt("LBLIEFNR").CharExp() + @"
 and almankey = " + ExeStart.DDman.cLief + @"
";
                        // Only queued; the aellief change happens when the caller runs the
                        // returned text.
                        stringValue.Add(cSql);
                        // The history call for the item is made right away, while the aellief
                        // statement above is still only queued in stringValue.
                        Historie.Ael_History("AR", row.GetInt("LPIDNR"));
                    }
                    //
                    if (drAbw.GetString("yyBelTyp") == "F" && ExeStart.DDdspath.LizLeft("Exone"))
                    {
                        // Runs for type F when the LizLeft license check passes. The price starts
                        // from LPEKPREIS; under _ve2091EkWeZuschlagModel 3 a non-zero lpwezuschl
                        // is taken off. Example: LPEKPREIS 12.50 and lpwezuschl 0.50 give 12.00.
                        decimal nAelekpreis = row.GetDec("LPEKPREIS");
                        if(ExeStart.DDve._ve2091EkWeZuschlagModel == 3 && row.GetDec("lpwezuschl") != decimal.Zero)
                        {
                            nAelekpreis -= row.GetDec("lpwezuschl");
                        }
                        decimal nAelversand = row.GetDec("LPVERSAND");
                        decimal nAelverpack = row.GetDec("LPVERPACK");
                        decimal nAelversich = row.GetDec("LPVERSICH");
                        // A foreign original currency (lpurwae not blank and different from
                        // _ve006Waehrungskuerzel after trimming and upper-casing) replaces the
                        // price with lpekwae converted at today's rate, which also drops the
                        // surcharge deduction above.
                        if (!string.IsNullOrWhiteSpace(row.GetString("lpurwae")) && row.GetStringTrimmedInUpperCase("lpurwae") != ExeStart.DDve._ve006Waehrungskuerzel.ToUpper().TrimAll())
                        {
                            nAelekpreis = Bf.BetragKurslesenUmrechnen(row.GetDec("lpekwae"), row.GetString("lpurwae"), ExeStart.DDve._ve006Waehrungskuerzel, 0, DateTime.Now, true);
                            // A conversion result of zero for a non-zero lpekwae counts as a
                            // missing rate, and the plain LPEKPREIS is used instead.
                            if (nAelekpreis == decimal.Zero && row.GetDec("lpekwae") != decimal.Zero)
                            {
                                nAelekpreis = row.GetDec("LPEKPREIS");
                            }
                        }
                        // The inventory price update result becomes ullDir; a failure skips the
                        // booking block and stops the loop at its end.
                        ullDir = oTran.InventPreisUpdate(row.GetInt("LPIDNR"), 
                        row.GetString("LPLAGER"), nAelekpreis, row.GetDec("LPSTUECK"), nAelversand, nAelverpack, nAelversich, cBelegNr);
                    }
                    // Exactly one of the following cases runs, the first that matches: save mode
                    // 9, types F/G/H new with a source order, types F/G new without one, types C/D
                    // with LPBESTAND W, and type P new.
                    if (ullDir)
                    {
                        // Bestellbestand wenn es Serviceauftrag ist
                        if (nSpeichernAls == 9)
                        {
                            // Save mode 9 takes the full LPSTUECK back out: positions with a
                            // customer number book it as ZurFremd, the others as Zurueck. Example:
                            // LPSTUECK 5 books -5.
                            oTran.Bestand0();
                            if (row.GetInt("LPKUNDENNR") > 0)
                            {
                                oTran.ZurFremd = -row.GetDec("LPSTUECK");
                            }
                            else
                            {
                                oTran.Zurueck = -row.GetDec("LPSTUECK");
                            }
                            // Booked with the code EBB under the document number; the result
                            // replaces ullDir.
                            ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", true, false);
                        }
                        //
                        // Bestellbestand bei neuer Position
                        else if ("FGH".Contains(drAbw.GetString("yyBelTyp")) && drAbw.GetBool("yyBelNeu") && row.GetInt("lpubelnr") > 0)
                        {
                            // Reads the still open quantity of the referenced order position:
                            // LPSTUECK minus the seven received or settled quantities. Example:
                            // ordered 10, with LPTEILST 3 and LPERLED 1 already booked, gives
                            // MinusMenge 6.
                            string cSql = @"
 SELECT bestlp.LPSTUECK - (bestlp.LPTEILST + bestlp.LPBEST2 + bestlp.LPRESBST
 + bestlp.LPFAKBST + bestlp.LPBESTWE + bestlp.LPREPBEST + bestlp.LPERLED) as MinusMenge,
 lpwaehrung, lpgrund, lplager
 FROM bestlp WITH(NOLOCK)
 WHERE " + queryackeckmbest + @"
";
                            //
                            retTable = DDRFreeSelect.bSuchToDataTable(cSql);
                            // Without a readable order row the whole follow-up for this row is
                            // skipped and ullDir keeps its value.
                            if (retTable.elOk && retTable.fGetTopOne() != null)
                            {
                                drAel = retTable.fGetTopOne();
                                //
                                if (!string.IsNullOrWhiteSpace(row.GetString("xStatIds")))
                                {
                                    // Rows that carry xStatIds also queue the statement built by
                                    // Ek_BelPosInsert_Webestlp with the row's quantity.
                                    stringValue.Add(Ek_BelPosInsert_Webestlp(row.GetString("xStatIds"), row.GetDec("lpstueck")));
                                }
                                //
                                decimal menge = drAel.GetDec("MinusMenge");
                                // Currency and reason of the order position decide below whether
                                // the order is deleted and whether its price is replaced.
                                cWaehrung = drAel.GetString("lpwaehrung");
                                cGrund = drAel.GetString("lpgrund");
                                //
                                cLager = drAel.GetString("lplager");
                                if (string.IsNullOrWhiteSpace(cLager))
                                {
                                    // A blank lager on the order falls back to the row's lager, so
                                    // the later Bestellt booking always names a lager.
                                    cLager = row.GetString("LPLAGER");
                                }
                                //
                                // update bestellbestand und löeschen wenn komplett 0
                                if (string.IsNullOrWhiteSpace(cGrund) && 
                                    row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE") + row.GetDec("LPREPBEST") + row.GetDec("LPERLED") >= menge)
                                {
                                    // The order position is deleted when its reason is blank and
                                    // this row's seven quantities cover the open quantity.
                                    // Example: open 6 and row sum 6 deletes; open 6 and row sum 4
                                    // updates instead.
                                    cSql = "DELETE FROM bestlp WHERE " + queryackeckmbest;
                                    stringValue.Add(cSql);
                                }
                                else
                                {
                                    // Adds this row's quantities to the order position. LPEKPREIS
                                    // is replaced only when the order currency is blank, or equals
                                    // _ve006Waehrungskuerzel with _ve287EKPreiseAktualisieren set.
                                    cSql = @"
 UPDATE bestlp
 SET LPTEILST = LPTEILST + " + row.GetDec("LPTEILST").CharExp() + @",
 LPBEST2 = LPBEST2 + " + row.GetDec("LPBEST2").CharExp() + @",
 LPRESBST = LPRESBST + " + row.GetDec("lpresbst").CharExp() + @",
 LPFAKBST = LPFAKBST + " + row.GetDec("LPFAKBST").CharExp() + @",
 LPBESTWE = LPBESTWE + " + row.GetDec("LPBESTWE").CharExp() + @",
 LPREPBEST = LPREPBEST + " + row.GetDec("LPREPBEST").CharExp() + @",
 LPERLED = LPERLED + " + row.GetDec("LPERLED").CharExp() + @"
 " + ((string.IsNullOrWhiteSpace(cWaehrung) || (cWaehrung == ExeStart.DDve._ve006Waehrungskuerzel && ExeStart.DDve._ve287EKPreiseAktualisieren)) ? ",LPEKPREIS = " + row.GetDec("LPEKPREIS").CharExp() : "") + @"
 WHERE " + queryackeckmbest + @"
";
                                    // After an update menge becomes the row's own quantity sum;
                                    // after a delete it stays the open quantity. Example: open 6
                                    // and row sum 8 deletes and keeps menge 6; row sum 4 updates
                                    // and sets menge 4. This menge is booked as Bestellt or as a
                                    // reversal below.
                                    stringValue.Add(cSql);
                                    //
                                    menge = (row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE") + row.GetDec("LPREPBEST") + row.GetDec("LPERLED"));
                                }
                                //
                                // Serienliste
                                if (drAbw.GetString("yyBelTyp") == "H" && drAbw.GetBool("yyBelNeu") && row.GetString("lbstatkz") == "G")
                                {
                                    // New type H documents whose row lbstatkz is G move the serial
                                    // numbers from the source position (lpubeltyp plus lpubelnr,
                                    // position lpuposnr) to the new document and position written
                                    // into the row above.
                                    cSql = EK_BelSerienUpdatePos("" + row.GetString("lpubeltyp") + row.GetInt("lpubelnr"), row.GetInt("lpuposnr"), 
                                        nBelId, row.GetString("xNeuBeleg"), row.GetInt("xPosNrNeu"), row.GetInt("lpidnr"), row.GetDec("lpstueck"));
                                    stringValue.Add(cSql);
                                }
                                //
                                if (" +G".Contains(row.GetString("lpgrund")) && "AE".Contains(row.GetString("artyp")))
                                {
                                    // Reached when lpgrund is blank, + or G and artyp is A or E.
                                    // For type F the quantity menge is booked as Bestellt on the
                                    // order's lager, unless the header status is Q.
                                    if (drAbw.GetString("yyBelTyp") == "F")
                                    {
                                        if (drBo.GetString("lbstatkz") != "Q")
                                        {
                                            oTran.Bestand0();
                                            oTran.Bestellt = menge;
                                            ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), cLager, "EBB", cBelegNr, "", true, false);
                                        }
                                    }
                                    else if (" +".Contains(row.GetString("lpgrund")) && row.GetString("lpubeltyp") != "H")
                                    {
                                        // Other types with lpgrund blank or + and a source order
                                        // type other than H reverse the ordered quantity.
                                        // arohnebest comes from the row, or from the exchange item
                                        // in ael when lptauidnr is set and readable.
                                        bool nochNichtBestellt = row.GetBool("arohnebest");
                                        //
                                        if (row.GetInt("lptauidnr") != 0)
                                        {
                                            var queryTausch = " SELECT arohnebest FROM ael with(nolock) WHERE aridnr = " + row.GetInt("lptauidnr").CharExp();
                                            var dataTableTausch = DDRFreeSelect.bSuchToDataTable(queryTausch);
                                            if (dataTableTausch.elOk && dataTableTausch.fGetTopOne() != null)
                                            {
                                                DataRow drPrTausch = dataTableTausch.fGetTopOne();
                                                nochNichtBestellt = drPrTausch.GetBool("arohnebest");
                                            }
                                        }
                                        //
                                        if (!nochNichtBestellt)
                                        {
                                            oTran.Bestand0();
                                            // The reversal amount is the negative menge, booked as
                                            // ZurFremd with a customer number and as Zurueck
                                            // without one; items marked arohnebest set no amount.
                                            if (row.GetInt("LPKUNDENNR") > 0) oTran.ZurFremd = -menge; else oTran.Zurueck = -menge;
                                        }
                                        int idnr;
                                        // The exchange item number, when present, replaces LPIDNR
                                        // as the booked item.
                                        idnr = row.GetInt("lptauidnr") != 0 ? row.GetInt("lptauidnr") : row.GetInt("LPIDNR");
                                        ullDir = oTran.BestandBuchen(idnr, cLager, "EBB", cBelegNr, "", true, false);
                                    }
                                    //
                                    if (ullDir)
                                    {
                                        //
                                        // Abweichungen bearbeiten
                                        if (drAbw.GetString("yyBelTyp") == "F" || (drAbw.GetString("yyBelTyp") == "G" && row.GetInt("LPKUNDENNR") == 0))
                                        {
                                            // Total quantity received by this row; it is used as
                                            // WeMenge and as the quantity for the lager-location
                                            // logistics booking.
                                            decimal nErgi = row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE") + row.GetDec("LPREPBEST") + row.GetDec("LPERLED");
                                            //
                                            if (!row.GetBool("arohnebest") && drBo.GetString("lbstatkz") != "Q")
                                            {
                                                // Booking of the receipt itself, skipped for items
                                                // marked arohnebest and for headers with status Q.
                                                oTran.Bestand0();
                                                decimal nzzgi = decimal.Zero, nvgi = decimal.Zero;
                                                // Only lpgrund blank or + books quantities and
                                                // prices; for G only LetztEk1, WeDat and WeMenge are
                                                // set. nzzgi (type G without customer) and nvgi
                                                // (type F) carry LPTEILST and choose the follow-up
                                                // booking further down.
                                                if (" +".Contains(row.GetString("lpgrund")))
                                                {
                                                    oTran.Bestand = row.GetDec("LPTEILST");
                                                    if (drAbw.GetString("yyBelTyp") == "G" && row.GetInt("LPKUNDENNR") == 0) nzzgi = row.GetDec("LPTEILST");
                                                    else if (drAbw.GetString("yyBelTyp") == "F") nvgi = row.GetDec("LPTEILST");
                                                    oTran.Best2 = row.GetDec("LPBEST2");
                                                    // asc = direct in ResBestDirekt / alle anderen nach ResBestand
                                                    if (!string.IsNullOrWhiteSpace(row.GetString("lpresdir"))) oTran.Dirbest = row.GetDec("lpresbst");
                                                    else oTran.ResBest = row.GetDec("lpresbst");
                                                    // Type F takes the calculated price lpkalkek as
                                                    // lager price and computes a net price with
                                                    // Ek_ReinEkBerechnen; other types use LPEKPREIS.
                                                    // EkPreis and Prep mirror EkLager and PrepLager.
                                                    oTran.Fvorfakt = row.GetDec("LPFAKBST");
                                                    oTran.BestWe = row.GetDec("LPBESTWE");
                                                    oTran.RepBest = row.GetDec("LPREPBEST");
                                                    if (drAbw.GetString("yyBelTyp") == "F")
                                                    {
                                                        oTran.EkLager = row.GetDec("lpkalkek");
                                                        oTran.EkRein = Ek_ReinEkBerechnen(row, ref messageBox, false);
                                                    }
                                                    else
                                                    {
                                                        oTran.EkLager = row.GetDec("LPEKPREIS");
                                                    }
                                                    oTran.PrepLager = row.GetDec("LPEKPREIS");
                                                    oTran.EkPreis = oTran.EkLager;
                                                    oTran.Prep = oTran.PrepLager;
                                                }
                                                // Set for every receipt booking, so even a G row
                                                // records the last purchase price, the current time
                                                // and the received quantity.
                                                oTran.LetztEk1 = row.GetDec("LPEKPREIS");
                                                oTran.WeDat = DateTime.Now;
                                                oTran.WeMenge = nErgi;
                                                ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", false, false);
                                                // speichern der Differenzwerte in tbtblago_protokol
                                                if (ullDir && drAbw.GetString("yyBelTyp") == "F" && " +".Contains(row.GetString("lpgrund")))
                                                {
                                                    // After a good type F booking with lpgrund blank or
                                                    // +, the lager value difference is written by
                                                    // Ek_Lagerwertausgleich_Protokoll; its result
                                                    // replaces ullDir.
                                                    ullDir = Ek_Lagerwertausgleich_Protokoll(row, oTran);
                                                }
                                                //
                                                // bestand_je_lagerort - neue Logistik_schnittstelle
                                                if (ullDir && drAbw.GetString("yyBelTyp") == "F" && drBo.GetString("lbstatkz") != "D" && ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && 
                                                    (Extensions.In(ExeStart.DDve._ve1825WEaufWELagerort, new[] { 2, 3, 4 }) || Extensions.In(ExeStart.DDve._ve1825WEaufWELagerort, new[] { 5, 6, 7 })))
                                                {
                                                    // Extra conditions for the logistics booking: an LVS
                                                    // lager, no xStatIds and a non-zero received
                                                    // quantity.
                                                    if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && (Extensions.In(ExeStart.DDve._ve1825WEaufWELagerort, new[] { 2, 3, 4 }) || Extensions.In(ExeStart.DDve._ve1825WEaufWELagerort, new[] { 5, 6, 7 }))
                                                        && Logistik.Logistik.IstLVSLager(row.GetString("LPLAGER")) && string.IsNullOrWhiteSpace(row.GetString("xStatIds")) && nErgi != decimal.Zero)
                                                    {
                                                        // The object is reset and filled as a BUCHWE booking
                                                        // with protocol type EKW. Lago1 ends up as the
                                                        // result of ErmittelnWeLagerOrt(4).
                                                        logistik_WE_BEBuchungen.Bestand0();
                                                        logistik_WE_BEBuchungen.BookInventory.Control = "BUCHWE";
                                                        logistik_WE_BEBuchungen.BookInventory.TransProtTyp = "";
                                                        logistik_WE_BEBuchungen.BookInventory.LagoProtTyp = "EKW";
                                                        logistik_WE_BEBuchungen.BookInventory.BelID = nBelId;
                                                        logistik_WE_BEBuchungen.BookInventory.BelTyp = Extensions.GetBelTyp(cBelegNr);
                                                        logistik_WE_BEBuchungen.BookInventory.BelNr = Extensions.GetBelNr(cBelegNr);
                                                        logistik_WE_BEBuchungen.BookInventory.IdNr = row.GetInt("LPIDNR");
                                                        logistik_WE_BEBuchungen.BookInventory.Lager = row.GetString("LPLAGER");
                                                        logistik_WE_BEBuchungen.BookInventory.Lago1 = row.Field<string>("kolago1");
                                                        logistik_WE_BEBuchungen.BookInventory.Menge = nErgi;
                                                        logistik_WE_BEBuchungen.BookInventory.ManKey = ExeStart.DDman.nAktiverMandant;
                                                        logistik_WE_BEBuchungen.BookInventory.Lago1 = logistik_WE_BEBuchungen.ErmittelnWeLagerOrt(4);
                                                        //
                                                        var cSqll = string.IsNullOrWhiteSpace(logistik_WE_BEBuchungen.BookInventory.Lago1) ? "" : logistik_WE_BEBuchungen.SqlStringZusammenstellen(
                                                                                    logistik_WE_BEBuchungen.BookInventory.LaufendeNr,
                                                                                    logistik_WE_BEBuchungen.BookInventory.LagoProtTyp,
                                                                                    logistik_WE_BEBuchungen.BookInventory.BelTyp,
                                                                                    logistik_WE_BEBuchungen.BookInventory.BelNr,
                                                                                    logistik_WE_BEBuchungen.BookInventory.IdNr,
                                                                                    logistik_WE_BEBuchungen.BookInventory.Lager,
                                                                                    logistik_WE_BEBuchungen.BookInventory.Lago1,
                                                                                    "",
                                                                                    "",
                                                                                    "",
                                                                                    "",
                                                                                    logistik_WE_BEBuchungen.BookInventory.Menge,
                                                                                    logistik_WE_BEBuchungen.BookInventory.ManKey);
                                                        // An empty lager location gives an empty string,
                                                        // which the check below keeps out of stringValue.
                                                        cSql = cSqll;
                                                        //
                                                        if (!string.IsNullOrWhiteSpace(cSql))
                                                        {
                                                            stringValue.Add(cSql);
                                                        }
                                                    }
                                                }
                                                // Follow-up bookings for a G receipt without
                                                // customer (nzzgi) or a type F receipt (nvgi); at
                                                // most one of the two runs.
                                                if (ullDir)
                                                {
                                                    // BBL-Schnittstelle neue Webbuchen logik
                                                    if (nzzgi != decimal.Zero)
                                                    {
                                                        // Runs only when _wsloglagerorterueck names a return
                                                        // location. LaufendeNr is the row's index in
                                                        // dtBelPos, and the result of BBL becomes ullDir.
                                                        if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsloglagerorterueck))
                                                        {
                                                            logistik_WE_BEBuchungen.Bestand0();
                                                            logistik_WE_BEBuchungen.BookInventory.Control = "wsbuchen";
                                                            logistik_WE_BEBuchungen.BookInventory.TransProtTyp = "";
                                                            logistik_WE_BEBuchungen.BookInventory.LagoProtTyp = "WER";
                                                            logistik_WE_BEBuchungen.BookInventory.BelID = nBelId;
                                                            logistik_WE_BEBuchungen.BookInventory.BelTyp = Extensions.GetBelTyp(cBelegNr);
                                                            logistik_WE_BEBuchungen.BookInventory.BelNr = Extensions.GetBelNr(cBelegNr);
                                                            logistik_WE_BEBuchungen.BookInventory.IdNr = row.GetInt("LPIDNR");
                                                            logistik_WE_BEBuchungen.BookInventory.Lager = row.GetString("LPLAGER");
                                                            logistik_WE_BEBuchungen.BookInventory.Menge = nErgi;
                                                            logistik_WE_BEBuchungen.BookInventory.WsLagerOrt = ExeStart.DDws._wsloglagerorterueck;
                                                            logistik_WE_BEBuchungen.BookInventory.LaufendeNr = dtBelPos.Rows.IndexOf(row);
                                                            logistik_WE_BEBuchungen.BookInventory.ManKey = ExeStart.DDman.nAktiverMandant;
                                                            logistik_WE_BEBuchungen.BookInventory.Execute = true;
                                                            ullDir = logistik_WE_BEBuchungen.BBL(null);
                                                        }
                                                    }
                                                    //
                                                    else if (nvgi != decimal.Zero)
                                                    {
                                                        // Finds, for the active mandant and this lager, a
                                                        // linked mandant (vmumaman) and its lager (vmumalag)
                                                        // in vemand, limited to entries whose vmzmankey
                                                        // equals vmlmankey.
                                                        cSql = @"
                                                        select
                                                        vmumaman,
                                                        vmumalag
                                                        from vemand with(nolock)
                                                        where vmzmankey = vmlmankey
                                                        and vmzmankey = " + ExeStart.DDman.cAktiverMandant + @"
                                                        and vmllager = " + row.GetString("LPLAGER").CharExp(false) + @"
                                                        ";
                                                        retTable = DDRFreeSelect.bSuchToDataTable(cSql);
                                                        // A zero mandant or blank lager in the first row
                                                        // means there is no target, and no transfer is
                                                        // booked.
                                                        if (retTable.elOk && retTable.fGetTopOne() != null &&
                                                            retTable.fGetTopOne().GetInt("vmumaman") != 0 &&
                                                            !string.IsNullOrWhiteSpace(retTable.fGetTopOne().GetString("vmumalag")))
                                                            {
                                                                bool steuerungIT;
                                                                // The license check result is passed to
                                                                // Bestand_ZuFremdLager, which books nvgi from the
                                                                // row's lager to the linked mandant's lager; its
                                                                // result replaces ullDir.
                                                                steuerungIT = ExeStart.DDdspath.LizLeft("Source -IT");
                                                                ullDir = oTran.Bestand_ZuFremdLager(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), retTable.fGetTopOne().GetString("vmumalag"),
                                                                     retTable.fGetTopOne().GetInt("vmumaman"), nvgi, cBelegNr, 0, steuerungIT);
                                                            }
                                                    }
                                                }
                                                // 
                                                if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && ExeStart.DDve._ve1334Logistikschnittstelle != 3 && !string.IsNullOrWhiteSpace(row.GetString("xStatIds"))
                                                    && string.IsNullOrWhiteSpace(row.GetString("lpresdir")))
                                                {
                                                    // Runs whatever ullDir holds at this point, for rows
                                                    // with xStatIds and a blank lpresdir when lager
                                                    // locations are booked and
                                                    // _ve1334Logistikschnittstelle is not 3. xStatIds is
                                                    // placed into the IN list unchanged, so it must
                                                    // already be a comma-separated list of ids.
                                                    cSql = @"
                                                    select
                                                    lpidnr, lplager, lplago1, lpmgist, lpmankey
                                                    from webestlp
                                                    WHERE lpid in(" + row.GetString("xStatIds") + @")
                                                    ";
                                                    var oRet = DDRFreeSelect.bSuchToDataTable(cSql);
                                                    if (oRet.elOk)
                                                    {
                                                        foreach (DataRow row2 in oRet.DataTable.AsEnumerable())
                                                        {
                                                            // One statement per webestlp row, using its index,
                                                            // item, lager, location, quantity and mandant;
                                                            // whether it is empty depends on the Lago1 left in
                                                            // the logistics object by earlier use.
                                                            string cSqll = string.IsNullOrWhiteSpace(logistik_WE_BEBuchungen.BookInventory.Lago1) ? "" : logistik_WE_BEBuchungen.SqlStringZusammenstellen(
                                                                        oRet.DataTable.Rows.IndexOf(row2),
                                                                        "",
                                                                        "",
                                                                        0,
                                                                        row2.GetInt("lpidnr"),
                                                                        row2.GetString("lplager"),
                                                                        row2.GetString("lplago1"),
                                                                        "",
                                                                        "",
                                                                        "",
                                                                        "",
                                                                        row2.GetDec("lpmgist"),
                                                                        row2.GetInt("lpmankey"));
                                                            cSql = cSqll;
                                                            stringValue.Add(cSql);
                                                        }
                                                    }
                                                }
                                                //
                                                // umlager
                                                if (ullDir && ExeStart.DDlag._gcUmLaeger.ToLower().IndexOf(row.GetString("LPLAGER").ToLower() + ",") != -1)
                                                {
                                                    // The row's lager counts as a transfer lager when
                                                    // _gcUmLaeger contains it followed by a comma,
                                                    // ignoring case. Example: a list "HL,UL," matches
                                                    // LPLAGER "ul" through "ul,".
                                                    string _cvll_cUml = "";
                                                    // The location (Ort) of the transfer lager whose
                                                    // Bezeichnung equals LPLAGER is taken; with several
                                                    // matches the last one wins.
                                                    IEnumerable<ExeStart.Stock> alleUmlaeger = ExeStart.DDlag.GetAlleUmLaeger(false);
                                                    if (alleUmlaeger.Count() > 0)
                                                    {
                                                        foreach (ExeStart.Stock drul in alleUmlaeger)
                                                        {
                                                            if (row.GetString("LPLAGER") == drul.Bezeichnung) _cvll_cUml = drul.Ort;
                                                        }
                                                    }
                                                    if (!string.IsNullOrWhiteSpace(_cvll_cUml))
                                                    {
                                                        // Reads stock and maximum stock of the item in this
                                                        // lager to find any excess over the maximum.
                                                        cSql = @"
 SELECT mlmaxbest, mlbestand
 FROM aellager WITH(NOLOCK)
 WHERE mlidnr = " + row.GetInt("LPIDNR").CharExp() + @"
 and mllager = " + row.GetString("LPLAGER").CharExp(false) + @"
 and mlmankey = " + DDman.cAktiverMandant + @"
";
                                                        //
                                                        retTable = DDRFreeSelect.bSuchToDataTable(cSql);
                                                        if (retTable.elOk && retTable.fGetTopOne() != null)
                                                        {
                                                            DataRow drAelLa = retTable.fGetTopOne();
                                                            // Example: mlbestand 120 and mlmaxbest 100 give 20,
                                                            // booked as -20 with code MBB and OhneMischEk; a
                                                            // result of zero or less books nothing.
                                                            nErgZugang = drAelLa.GetDec("mlbestand") - drAelLa.GetDec("mlmaxbest");
                                                            if (nErgZugang > decimal.Zero)
                                                            {
                                                                oTran.Bestand0();
                                                                oTran.Bestand = -nErgZugang;
                                                                oTran.OhneMischEk = true;
                                                                ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "MBB", cBelegNr, "", false, false);
                                                            }
                                                            // The flag is set whenever this point is reached
                                                            // with ullDir true, whether or not an excess was
                                                            // booked.
                                                            if (ullDir)
                                                            {
                                                                umbuchungAnzegen = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //
                        // Bestellbestand bei bestehender Position
                        else if ("FG".Contains(drAbw.GetString("yyBelTyp")) && drAbw.GetBool("yyBelNeu") && row.GetInt("lpubelnr") == 0)
                        {
                            // Type F or G new rows without a source order mark their webestlp
                            // entries with status F.
                            if (!string.IsNullOrWhiteSpace(row.GetString("xStatIds")))
                            {
                                string cSql = @"
 UPDATE webestlp
 SET lpstatus = 'F'
 WHERE lpid in(" + row.GetString("xStatIds") + @")
";
                                stringValue.Add(cSql);
                            }
                            //
                            if (" +G".Contains(row.GetString("lpgrund")) && drBo.GetString("lbstatkz") != "G")
                            {
                                // Same receipt booking as for rows with a source order, but only
                                // when the header status is not G and the item is not arohnebest.
                                // lpresbst always goes to ResBest here, and there is no Q check.
                                if (drAbw.GetString("yyBelTyp") == "F" || (drAbw.GetString("yyBelTyp") == "G" && row.GetInt("LPKUNDENNR") == 0))
                                {
                                    decimal nErgi = row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE") + row.GetDec("LPREPBEST") + row.GetDec("LPERLED");
                                    if (!row.GetBool("arohnebest"))
                                    {
                                        oTran.Bestand0();
                                        if (" +".Contains(row.GetString("lpgrund")))
                                        {
                                            oTran.Bestand = row.GetDec("LPTEILST");
                                            oTran.Best2 = row.GetDec("LPBEST2");
                                            oTran.ResBest = row.GetDec("lpresbst");
                                            oTran.Fvorfakt = row.GetDec("LPFAKBST");
                                            oTran.BestWe = row.GetDec("LPBESTWE");
                                            oTran.RepBest = row.GetDec("LPREPBEST");
                                            if (drAbw.GetString("yyBelTyp") == "F")
                                            {
                                                oTran.EkLager = row.GetDec("lpkalkek");
                                                oTran.EkRein = Ek_ReinEkBerechnen(row, ref messageBox, false);
                                            }
                                            else
                                            {
                                                oTran.EkLager = row.GetDec("LPEKPREIS");
                                            }
                                            oTran.PrepLager = row.GetDec("LPEKPREIS");
                                            oTran.EkPreis = oTran.EkLager;
                                            oTran.Prep = oTran.PrepLager;
                                        }
                                        oTran.LetztEk1 = row.GetDec("LPEKPREIS");
                                        oTran.WeDat = DateTime.Now;
                                        oTran.WeMenge = nErgi;
                                        ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", false, false);
                                    }
                                }
                            }
                        }
                        //
                        // Bestellbestand bei Direktbelieferung
                        else if ("CD".Contains(drAbw.GetString("yyBelTyp")) && row.GetString("LPBESTAND") == "W")
                        {
                            // Difference between the new and the old quantity of the row. Example:
                            // 8 now and 5 before gives 3; LPBESTWE drops by 3 but not below 0 (a
                            // value of 2 becomes 0) and LPRUECK grows by 3.
                            decimal _cRu_da = row.GetDec("LPSTUECK") - row.GetDec("xStueckAlt");
                            string cSql = $@"
 UPDATE bestlp
 SET LPBESTWE = case when LPBESTWE < {_cRu_da} then 0
 else LPBESTWE - {_cRu_da} end ,
 LPRUECK = LPRUECK + {_cRu_da}
 WHERE {queryackeckmbest}
";
                            // Queued for the order position addressed by queryackeckmbest.
                            stringValue.Add(cSql);
                        }
                        //
                        // Bestellungs-Zusätze und Abweichungen in Beleg
                        else if (drAbw.GetString("yyBelTyp") == "P" && drAbw.GetBool("yyBelNeu"))
                        {
                            // New type P documents handle rows whose lpgrund is P or blank here
                            // and rows with + in the branch below.
                            if ("P ".Contains(row.GetString("lpgrund")))
                            {
                                decimal menge;
                                if (row.GetInt("lpubelnr") > 0)
                                {
                                    // Open quantity of the order position, computed from five
                                    // quantity columns instead of seven.
                                    string cSql = @"
 SELECT bestlp.LPSTUECK - (bestlp.LPTEILST + bestlp.LPBEST2 + bestlp.LPRESBST
 + bestlp.LPFAKBST + bestlp.LPBESTWE) as MinusMenge,
 lpwaehrung, lpgrund
 FROM bestlp WITH(NOLOCK)
 WHERE " + queryackeckmbest + @"
";
                                    retTable = DDRFreeSelect.bSuchToDataTable(cSql);
                                    if (retTable.elOk && retTable.fGetTopOne() != null)
                                    {
                                        drAel = retTable.fGetTopOne();
                                        menge = drAel.GetDec("MinusMenge");
                                        cWaehrung = drAel.GetString("lpwaehrung");
                                        cGrund = drAel.GetString("lpgrund");
                                        //
                                        cSql = @"
 UPDATE bestlp
 SET LPTEILST = LPTEILST + " + row.GetDec("LPTEILST").CharExp() + @",
 LPBEST2 = LPBEST2 + " + row.GetDec("LPBEST2").CharExp() + @",
 LPRESBST = LPRESBST + " + row.GetDec("LPRESBST").CharExp() + @",
 LPFAKBST = LPFAKBST + " + row.GetDec("LPFAKBST").CharExp() + @",
 LPBESTWE = LPBESTWE + " + row.GetDec("LPBESTWE").CharExp() + @"
 " + ((string.IsNullOrWhiteSpace(cWaehrung) || (cWaehrung == ExeStart.DDve._ve006Waehrungskuerzel && ExeStart.DDve._ve287EKPreiseAktualisieren)) ? ",LPEKPREIS = " + row.GetDec("LPEKPREIS").CharExp() : "") + @"
 WHERE " + queryackeckmbest + @"
";
                                        // The order update adds this row's five quantities, and
                                        // the price rule matches that of the F/G/H branch.
                                        stringValue.Add(cSql);
                                    }
                                    // auf "0" setzen
                                    menge = (row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE"));
                                    // Books the row's five-quantity sum as a negative Bestellt
                                    // amount; this runs even when the order row could not be read.
                                    oTran.Bestand0();
                                    oTran.Bestellt = -menge;
                                    ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", true, false);
                                }
                                // A second booking, for every P or blank row whose item is not
                                // arohnebest, stores the receipt itself.
                                menge = (row.GetDec("LPTEILST") + row.GetDec("LPBEST2") + row.GetDec("lpresbst") + row.GetDec("LPFAKBST") + row.GetDec("LPBESTWE"));
                                if (!row.GetBool("arohnebest"))
                                {
                                    oTran.Bestand0();
                                    if (" +P".Contains(row.GetString("lpgrund")))
                                    {
                                        oTran.Bestand = row.GetDec("LPTEILST");
                                        oTran.Best2 = row.GetDec("LPBEST2");
                                        oTran.ResBest = row.GetDec("lpresbst");
                                        oTran.Fvorfakt = row.GetDec("LPFAKBST");
                                        oTran.BestWe = row.GetDec("LPBESTWE");
                                        // Only an exact blank lpgrund also lowers LBestand by
                                        // LPSTUECK; P rows keep LBestand unchanged.
                                        if (row.GetString("lpgrund") == " ") oTran.LBestand = -row.GetDec("LPSTUECK");
                                        if (drAbw.GetString("yyBelTyp") == "F") oTran.EkLager = row.GetDec("lpkalkek"); else oTran.EkLager = row.GetDec("LPEKPREIS");
                                        oTran.PrepLager = row.GetDec("LPEKPREIS");
                                        oTran.EkPreis = oTran.EkLager;
                                        oTran.Prep = oTran.PrepLager;
                                    }
                                    oTran.LetztEk1 = row.GetDec("LPEKPREIS");
                                    oTran.WeDat = DateTime.Now;
                                    oTran.WeMenge = menge;
                                    ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", false, false);
                                }
                            }
                            //
                            // Lägerbestand bei Rücksendung
                            else if (row.GetString("lpgrund") == "+")
                            {
                                // A + row in a type P document only lowers LBestand by LPSTUECK,
                                // booked with code EBB.
                                oTran.Bestand0();
                                oTran.LBestand = -row.GetDec("LPSTUECK");
                                ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", true, false);
                            }
                        }
                    }
                    // Ende von (ullDir)
                    //
                    // Korrektur bei Auftragsbestätigung
                    if (ullDir && drAbw.GetString("yyBelTyp") == "B")
                    {                        
                        // Type B documents with header status Q that are new book lpstueck as a
                        // receipt; items marked arohnebest are skipped.
                        if (drBo.GetString("lbstatkz") == "Q" && drAbw.GetBool("yyBelNeu"))
                        {
                            decimal ek = row.GetDec("lpstueck");
                            if (!row.GetBool("arohnebest"))
                            {
                                oTran.Bestand0();
                                if (" +".Contains(row.GetString("lpgrund")))
                                {
                                    oTran.Bestand = ek;
                                    oTran.EkLager = row.GetDec("lpkalkek");
                                    oTran.EkRein = Ek_ReinEkBerechnen(row, ref messageBox, false);
                                    oTran.EkPreis = oTran.EkLager;
                                }
                                oTran.LetztEk1 = row.GetDec("LPEKPREIS");
                                oTran.WeDat = DateTime.Now;
                                oTran.WeMenge = ek;
                                ullDir = oTran.BestandBuchen(row.GetInt("LPIDNR"), row.GetString("LPLAGER"), "EBB", cBelegNr, "", false, false);
                            }
                        }
                    }
                    // Ek2 in aeleklief aktualisieren
                    if (ullDir && "ABF".Contains(drAbw.GetString("yyBelTyp")) &&
                        row.GetDec("xEk2Neu") != row.GetDec("xEk2Alt"))
                    {
                        // When the second purchase price changed for a type A, B or F row, the
                        // item history is written and the update runs at once through
                        // oTran.ExecuteQuery instead of being queued.
                        Historie.Ael_History("AR", row.GetInt("LPIDNR"));
                        string cSql = oTran.EkPreis2_SqlUpdate(row.GetInt("LPIDNR"), row.GetDec("xEk2Neu"), cBelegNr);
                        ullDir = oTran.ExecuteQuery(cSql);
                        // With _ve1048EKAusEk2FremdMandantAutomatisch the price from Ek2 is also
                        // carried to the other mandant, only after the first update succeeded.
                        if (ullDir && ExeStart.DDve._ve1048EKAusEk2FremdMandantAutomatisch)
                        {
                            cSql = oTran.GetSelectEkAusEk2FremdMandant(row.GetInt("LPIDNR"), row.GetDec("xEk2Neu"));
                            ullDir = oTran.ExecuteQuery(cSql);
                        }
                    }
                    //
                    // Auftragsbestaetigung ohne neue Position »»
                    if (ullDir && drAbw.GetString("yyBelTyp") == "B" && !drAbw.GetBool("yyBelNeu") 
                        && row.GetInt("lpposnr") != 0 && row.GetInt("lpposnr") != nPosNr)
                    {
                        //webestlp
                        string cSql = @"
 UPDATE webestlp
 SET lpposnr = " + nPosNr.CharExp() + @"
 WHERE lpbelid = " + nBelId.CharExp() + @"
 and lpposnr = " + (row.GetInt("lpposnr")).CharExp() + @"
 and lpidnr = " + (row.GetInt("lpidnr")).CharExp() + @"
 and lpstatus <> 'F'
";
                        // A type B document that is not new and whose row had a different position
                        // number moves the webestlp, webestsn and webestqk entries of that item
                        // and document to the new number; webestlp rows with status F stay as they
                        // are.
                        stringValue.Add(cSql);
                        //webestsn
                        cSql = @"
 UPDATE webestsn
 SET lsposnr = " + nPosNr.CharExp() + @"
 WHERE lsbelid = " + nBelId.CharExp() + @"
 and lsposnr = " + (row.GetInt("lpposnr")).CharExp() + @"
 and lsidnr = " + (row.GetInt("lpidnr")).CharExp() + @"
";
                        stringValue.Add(cSql);
                        //webestqk
                        cSql = @"
 UPDATE webestqk
 SET lqposnr = " + nPosNr.CharExp() + @"
 WHERE lqbelid = " + nBelId.CharExp() + @"
 and lqposnr = " + (row.GetInt("lpposnr")).CharExp() + @"
 and lqidnr = " + (row.GetInt("lpidnr")).CharExp() + @"
";
                        stringValue.Add(cSql);
                    }
                    //
                    if (ullDir && drAbw.GetString("yyBelTyp") == "C" && drAbw.GetBool("yyBelNeu") &&
                        row.GetInt("lpkdbelnr") != 0 && row.GetString("lpkdbeltyp") == "L" && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve638WaStatusRSAutomatisch))
                    {
                        // New type C rows that point to a customer document of type L set the
                        // bestw status of that document to _ve638WaStatusRSAutomatisch. The
                        // setting is placed into the SQL text as it stands, so it must be a valid
                        // SQL value.
                        int ida = BfAbw.Vk_GetBelId(row.GetString("lpkdbeltyp"), row.GetInt("lpkdbelnr"), row.GetInt("lpkdbelman"));
                        string cSql = $@" UPDATE bestw SET bwstat = { ExeStart.DDve._ve638WaStatusRSAutomatisch } WHERE bwbelid = { ida }";
                        stringValue.Add(cSql);
                    }
                    //
                    if (ullDir && ExeStart.DDdspath.LizLeft("ime mobile") && drAbw.GetString("yyBelTyp") == "C" &&
                        row.GetInt("lpkdbelnr") != 0 && row.GetString("lpkdbeltyp") == "L")
                    {
                        // With the LizLeft license check, type C rows linked to an L document
                        // reset bsenders to 0 in bestkk for that document.
                        int ida = BfAbw.Vk_GetBelId(row.GetString("lpkdbeltyp"), row.GetInt("lpkdbelnr"), row.GetInt("lpkdbelman"));
                        string cSql = $@" UPDATE bestkk SET bsenders = 0 WHERE bsbelid = {ida}";
                        stringValue.Add(cSql);
                    }
                    //
                    // Lieferavis mit SerienNummern
                    if (ullDir && drAbw.GetString("yyBelTyp") == "B" && Extensions.In(ExeStart.DDve._ve1334Logistikschnittstelle, new[] { 2, 6 }) )
                    {
                        // Type B documents with _ve1334Logistikschnittstelle 2 or 6 queue item
                        // data from Logistik.SqlString_Artikel whenever the item lookup returns
                        // rows.
                        retTable = Logistik.Logistik.Sql_Selects_Ael(row.GetInt("LPIDNR"));
                        if (retTable != null && retTable.elOk && retTable.enCount > 0)
                        {
                            string cSql = Logistik.Logistik.SqlString_Artikel(retTable.DataTable);
                            //
                            stringValue.Add(cSql);
                        }
                    }
                    //
                    // Ende von Aenderung SQL
                    if (!ullDir)
                    {
                        // Leaves the remaining rows unprocessed; the statements already queued,
                        // including those of this row, stay in stringValue.
                        break;
                    }
                }
                //
                if (ullDir && umbuchungAnzegen)
                {
                    // Called once for the whole document, and only when every row ran with
                    // success.
                    Ek_UmbuchSchein(cBelegNr);
                }
                if (!ullDir)
                {
                    // Appended as the last entry, so a failed run is marked at the end of the
                    // returned text.
                    stringValue.Add("#ERROR#");
                }
            }
            //
            return string.Join(" ", stringValue);
        }
    }
}
