/*
 * Provides several unrelated helper routines. One checks whether a function permission is defined
 * and can log the answer. One builds the list of field descriptions for an import table from the
 * impfields table and adds generated sales-price fields for article tables and KOKATAR. One writes
 * a single transmission record into predi. The export class keeps its outcome in the field
 * lUebermittOk across calls, so InitExportBeleg has to run before PDF_Bearbeiten, whose only work
 * is guarded by that field. InitExportBeleg connects, locks the document row, reads document,
 * customer and language data, and then picks a delivery address, with each step running only if
 * the previous one succeeded.
 */
namespace pelveRel
{
    using System;
    using System.Data;
    using System.Linq;

    using static System.Math;

    using VFPlib;

    using pelveRel.DDFactory;
    using pelveRel.DorteRex;
    using pelveRel.Linq;

    using dnI18n.Properties;

    using static fenvoBex.Global;


    /// <summary>Programmklasse BfBasis
    /// <para>['BfBasis.prg']</para>
    /// </summary>
    internal static class BfBasis
    {
        /// <summary>Berechtigung (GaFu) definiert ?
        /// </summary>
        /// <param name='berechtigung'>Funktionsnummer
        /// </param>
        /// <param name='bevk'>Bei True wird ein Protokolleintrag erzeugt.
        /// </param>
        internal static bool Berechtigung_Funktion_Definiert(int berechtigung, bool bevk = false)
        {
            // The lookup in DDvbkenn is keyed by the function number, and its boolean is returned
            // unchanged whether or not a log entry is written.
            var recDefiniert = ExeStart.DDvbkenn.GetKeyBool(berechtigung);
            if (bevk)
            {
                // Logging happens only when bevk is true, so callers using the default write
                // nothing; the entry records the function number and JA or NEIN.
                Bf.pruef_prot("FunktionDefiniert", "", $"FunktionNr={SqlFuncString.CharExp(berechtigung)};Definiert={(recDefiniert ? "JA" : "NEIN")}");
            }
            return recDefiniert;
        }

        /// <summary>Befehlssatz auf bestimmte Information durchsuchen
        /// </summary>
        /// <remarks>
        /// <para>Kapselt BfBasis_Get_Befe_Wert()</para>
        /// </remarks>
        /// <param name='nummer'>Nummer einer Firmenadresse, eines Kunden, Lieferanten, 
        /// Artikels oder Vertreters,
        /// die in den Befehlssatz einbezogen ist.
        /// </param>
        /// <param name='befeTyp'>Tabellenbezeichner des Befehlssatzes
        /// </param>
        /// <param name='feld'>Zu durchsuchendes Feld des Befehlssatzes 
        /// </param>
        /// <param name='seite'>"BS", "PR", "DIP" oder "RCH" 
        /// je nach Drucksache der Aufrufstelle
        /// </param>
        internal static T Get_Befe_Wert<T>(int nummer, string befeTyp, string feld, string seite)
        {
            T result;

            result = default(T);

            if (nummer != 0 && !string.IsNullOrWhiteSpace(befeTyp) && befeTyp.In("KD", "LF", "AR", "ET")
                && !string.IsNullOrWhiteSpace(seite) && string.IsNullOrWhiteSpace(feld))
            {
                string cTabB, cKey, cKeyBez, cFeldKey, cBezArt;
                int nManKey;

                switch (befeTyp)
                {
                    case "KD":
                        cFeldKey = "_gaBFKD";
                        cKeyBez = "kx";
                        cKey = "_gaBPKD";
                        cTabB = "KUNDBEFE";
                        nManKey = ExeStart.DDman.nKunden;
                        cBezArt = "kxmankey";
                        break;
                    case "LF":
                        cFeldKey = "_gaBFLF";
                        cKeyBez = "lx";
                        cKey = "_gaBPLF";
                        cTabB = "LIEFBEFE";
                        nManKey = ExeStart.DDman.nLief;
                        cBezArt = "lxmankey";
                        break;
                    case "AR":
                    case "ET":
                        cFeldKey = "_gaBFAR";
                        cKeyBez = "ax";
                        cKey = "_gaBPAR";
                        cTabB = "AELBEFE";
                        nManKey = ExeStart.DDman.nAel;
                        cBezArt = "axmankey";
                        break;
                }

                int nPosition = 0;
                int nP = 0;

                if (nP > 0 && nPosition > 0)
                {
                }
            }
            return result;
        }

        /// <summary>Feldbeschreibungen einer Tabelle aus impfields lesen.
        /// <para>Für Artikeltabellen und KOKATAR werden die Felder der Verkaufspreise 
        /// (mit Staffeln) ergänzt bzw. umbenannt.
        /// </para>
        /// </summary>
        internal static DDretDataTable Import_Impfields_lesen(string table, bool nurImp)
        {
            // Rückgabedatensatz:
            DDretDataTable ret;

            // -------------------------
            // Pflichtparameter prüfen
            // -------------------------
            table = table.Trim().ToUpper();

            // -------------------------
            // locale Variable
            // -------------------------
            var sSql = $@"
SELECT *
FROM impfields WITH(NOLOCK)
WHERE titable = {SqlFuncString.CharExp(table, false)}
{(ExeStart.DDdspath.LizLeft("TRAGANT") ? "" : "AND NOT tifield in('kklfdnr4','kkkat4', 'BZ:kkkat4')")}
ORDER by tifipage
";
            // The query returns every impfields row for the trimmed, upper-cased table name,
            // ordered by tifipage; three kk fields are filtered out in SQL unless the TRAGANT
            // licence check passes, and the returned object carries both the success flag and the
            // row count.
            var ds = DDRFreeSelect.bSuchToDataTable(sSql, "");

            // When the query fails, none of the processing below runs and the failed result is
            // returned as it is (see the else branch).
            if (ds.elOk)
            {
                if (ds.enCount > 0)
                {
                    // The VSUPSDAT adjustment is applied only when the query returned at least one
                    // row.
                    if (table == "VSUPSDAT")
                    {
                        if (!ExeStart.DDdspath.LizLeft("QuaviVel"))
                        {
                            // The udtrace field is removed from VSUPSDAT unless the QuaviVel
                            // licence is present.
                            ds.DataTable.DeleteFor(row => row.GetString("tifield") == "udtrace");
                        }
                    }
                }
                // ----------------------------------------------------------------------
                // Hiernach die besonderen und die gesondert behandelten Tabellen
                // ----------------------------------------------------------------------
                if (new[] { "AEL_A", "AEL_E", "AEL_L", "AEL_G", "KOKATAR", "AEL_K" }.Contains(table) && table != "AEL_AK")
                {
                    // ------------------------------
                    // Artikel Verkaufspreise
                    // ------------------------------

                    string cFieldname, cFiltxt, cAltFeldname;

                    // These numbers are used as tifipage values: AEL_A and AEL_E get 5, AEL_L gets
                    // 2 and AEL_G or AEL_K get 4, while nWidth2 is always one higher; for example,
                    // AEL_L produces pages 2 and 3.
                    int nWidth = table.In("AEL_A", "AEL_E") ? 5 : (table == "AEL_L" ? 2 : 4);
                    int nWidth2 = table.In("AEL_A", "AEL_E") ? 6 : (table == "AEL_L" ? 3 : 5);

                    // For KOKATAR, each sales-price row either renames one of the existing
                    // kave28pk1 to kave28pk6 rows or, from the seventh price onward, is appended
                    // as a new row.
                    if (table == "KOKATAR")
                    {
                        // ------------------------
                        // KOKATAR
                        // ------------------------
                        if (VerkaufsPreise.Value != null)
                        {
                            foreach (var trow in VerkaufsPreise.Value.AsEnumerable())
                            {
                                var aapbez = trow.GetString("aapbez");
                                // The filter text is a resource text followed by the quoted price
                                // name with a trailing % wildcard.
                                cFiltxt = Resources._tsg_120 + " '" + aapbez + "%'";
                                cFieldname = $"akpid:{trow.GetInt("aapidavk")}";
                                // The position is one-based and is found with IndexOf, which
                                // searches the rows for each price; for example, the eighth price
                                // row gives nIndex 8 and is inserted with tifiidnr 800008 on page
                                // 0.
                                var nIndex = VerkaufsPreise.Value.Rows.IndexOf(trow) + 1;
                                if (nIndex > 6)
                                {
                                    ds.DataTable.Insert("titable, tifield, tifiwidth, tifiidnr, tifipage, tifitsg"
                                        , new object[] { table, cFieldname, 100, 800000 + nIndex, 0, cFiltxt });
                                }
                                else
                                {
                                    // For example, the third price row looks for the row whose
                                    // tifield is kave28pk3 and rewrites its field name to
                                    // akpid:<aapidavk> and its text to the filter text.
                                    cAltFeldname = $"kave28pk{nIndex}";
                                    // Only rows that match the table and the old field name are
                                    // changed, so if no kave28pk row exists for that position,
                                    // this price adds nothing.
                                    ds.DataTable.Update(row =>
                                    {
                                        row["tifield"] = cFieldname;
                                        row["tifitsg"] = cFiltxt;
                                    },
                                    where => where.GetString("titable") == table && where.GetString("tifield") == cAltFeldname);
                                }
                            }
                        }
                    }
                    else
                    {
                        // -------------------
                        // AEL_A, AEL_E
                        // AEL_L
                        // AEL_G
                        // -------------------
                        if (table != "AEL_K")
                        {
                            // The counter is shared across both passes and all price rows, so
                            // every generated row gets a distinct tifiidnr counting up from
                            // 400001.
                            int nUnr = 1;
                            // The first pass writes rows to page nWidth with no suffix; the second
                            // pass writes the same field names to page nWidth2 and appends
                            // resource _tsg_249 to each text.
                            for (int nXYz = 1; nXYz <= 2; nXYz++)
                            {
                                var nNxYpage = nXYz == 1 ? nWidth : nWidth2;
                                foreach (var trow in VerkaufsPreise.Value.AsEnumerable())
                                {
                                    var aapbez = trow.GetString("aapbez");
                                    var nAaOrder = trow.GetInt("aaorder");
                                    // Three fields are generated per price, named price, percent
                                    // and gross plus the aapidavk id; for example, id 2 gives
                                    // apvkpreis2, apvkproz2 and apvkbrutt2.
                                    for (int nXyz = 1; nXyz <= 3; nXyz++)
                                    {
                                        cFieldname = $"{(nXyz == 1 ? "apvkpreis" : (nXyz == 2 ? "apvkproz" : "apvkbrutt"))}{trow.GetInt("aapidavk")}";
                                        // The percent variant adds _tsg_196, the gross variant
                                        // adds _tsg_205, and the second pass also adds _tsg_249.
                                        cFiltxt = $"{Resources._tsg_3566} {Resources._tsg_176} '{aapbez}'{(nXyz == 1 ? "" : (nXyz == 2 ? " " + Resources._tsg_196 : " " + Resources._tsg_205))}{(nXYz == 1 ? "" : " " + Resources._tsg_249)}";

                                        ds.DataTable.Insert("titable, tifield, tifiwidth, tifiidnr, tifipage, tifitsg"
                                            , new object[] { table, cFieldname, 100, 400000 + nUnr, nNxYpage, cFiltxt });
                                        nUnr++;
                                    }

                                    // AEL_L gets only the three base fields per price; the other
                                    // tables also get 20 graduated-price fields, making 23 rows
                                    // per price and pass. For example, two prices on AEL_A produce
                                    // 2 passes × 2 × 23 = 92 rows, with tifiidnr 400001 to 400092.
                                    if (table != "AEL_L")
                                    {
                                        for (int nWs = 1; nWs <= 2; nWs++)
                                        {
                                            for (int nZl = 1; nZl <= 10; nZl++)
                                            {
                                                // The first kind produces apvk<id>ST1 to ST10 (net)
                                                // and the second apBr<id>ST1 to ST10, whose text
                                                // carries the gross suffix.
                                                cFieldname = $"{(nWs == 1 ? "apvk" : "apBr")}{trow.GetInt("aapidavk")}ST{nZl}";
                                                cFiltxt = $"{Resources._tsg_3566} '{aapbez}' {Resources._tsg_532} ' {nZl} ' {(nWs == 1 ? "" : " " + Resources._tsg_205)}{(nXYz == 1 ? "" : " " + Resources._tsg_249)}";
                                                ds.DataTable.Insert("titable, tifield, tifiwidth, tifiidnr, tifipage, tifitsg"
                                                    , new object[] { table, cFieldname, 100, 400000 + nUnr, nNxYpage, cFiltxt });
                                                nUnr++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // -------------------
                // AEL_A, AEL_E
                // AEL_L
                // AEL_G
                // -------------------
                if (new[] { "AEL_A", "AEL_E", "AEL_L", "AEL_G" }.Contains(table))
                {
                    // -----------------------------------------
                    // benutzerfelder AEL_A, AEL_E, AEL_G, AEL_L
                    // -----------------------------------------
                    if (ExeStart.DDve._ve1727BenFelAELLiefAktiv)
                    {
                    }
                    if (ExeStart.DDve._ve2206BenFelArtikelBestAktiv)
                    {
                    }
                    if (ExeStart.DDve._ve2207BenFelArtikelZubAktiv)
                    {
                    }
                }

                // The table is re-sorted by page so that the rows appended above sit with the
                // other rows of their page.
                ds.DataTable = ds.DataTable.OrderBy("tifipage").ToDataTable();

                // -----------------------------
                // nur die gefüllten Datensätze
                // -----------------------------
                if (!nurImp)
                {
                    // Unless only the import definition is wanted, only rows with a non-negative
                    // tifiidnr and a filled text are kept.
                    ds.DataTable = ds.DataTable.Where(row => row.GetInt("tifiidnr") >= 0 && !row.IsFieldEmpty("tifitsg"))
                        .OrderBy("tifipage, PageSort, FieldName").ToDataTable();
                    if (ds.DataTable != null && ds.DataTable.Rows.Count > 0)
                    {
                        // Each remaining row is projected into seven columns: tifitsg is copied
                        // into tifitsg_art as well, and tifitsg_nim is 1 when tifield is non-empty
                        // and 0 otherwise.
                        var cList = ds.DataTable.AsEnumerable().Select(row =>
                        (
                            tifield: row.GetString("tifield"),
                            tifiwidth: row.GetInt("tifiwidth"),
                            tifipage: row.GetInt("tifipage"),
                            tifiidnr: row.GetInt("tifiidnr"),
                            tifitsg: row.GetString("tifitsg"),
                            tifitsg_art: row.GetString("tifitsg"),
                            tifitsg_nim: row.IsFieldEmpty("tifield") ? 0 : 1
                        ));
                        // The projection replaces the table only when rows remain; if the filter
                        // leaves nothing, the filtered empty table is kept.
                        ds.DataTable = cList.ToDataTable();
                    }
                }
                ret = ds;
            }
            else
            {
                ret = ds;
            }

            return ret;
        }
    }

    #region Emention Protokoll


    /// <summary>Emention-Übermittlung per Allelio schreiben
    /// </summary>
    /// <remarks>
    /// <para>für PreDI</para>
    /// </remarks>
    internal static class Bfedi
    {
        /// <summary>
        /// Writes exactly one predi row through its own connection and transaction, and returns
        /// that write's result as the method result.
        /// </summary>
        internal static DDretBool EmentionProtokoll(string cText, string cFormatTyp, string cIo, string cEvArt
                    , string cNachricht, int nStammNr
                    , string cBelTyp = "", int nBelNr = 0
                    , string cFileLocal = "", string cFileFtp = "", string cError = "", string cRefNr = ""
                    , string cResponse = ""
                    , string cFBeltyp = "", string cFBelnr = ""
                    )
        {
            // The content size is computed in kilobytes from the character count, rounded to three
            // decimals with midpoints away from zero; for example, 1000 characters give 0.9765625,
            // which rounds to 0.977.
            decimal nCpreset_kb = Round((decimal)cText.Length / 1024, 3, MidpointRounding.AwayFromZero);

            // Several texts are cut to fit their columns: the format and message to 10 characters,
            // and the file paths, error and reference number to 254. The first column combines the
            // machine name and the user name with " # ".
            var cSql = $@"
 INSERT INTO predi(pednetwobe, pedformat, pedio, pedart, pednachr,
 pedmankey, pedstammnr, pedbeltyp, pedbelnr,
 pedfileloc, pedfilerem, pedfilekb, pederror, pedrefnr,
 PEDFBELTYP, PEDFBELNR,
 pedinhalt, pedresp)
 VALUES(
 {SqlFuncString.CharExp(Environment.MachineName + " # " + Environment.UserName, false)}, --SYS(0)
 {SqlFuncString.CharExp(cFormatTyp.Truncate(10), false)},
 {SqlFuncString.CharExp(cIo, false)},
 {SqlFuncString.CharExp(cEvArt, false)},
 {SqlFuncString.CharExp(cNachricht.Truncate(10), false)},
 {ExeStart.DDman.cAktiverMandant},
 {SqlFuncString.CharExp(nStammNr)},
 {SqlFuncString.CharExp(cBelTyp, false)},
 {SqlFuncString.CharExp(nBelNr)},
 {SqlFuncString.CharExp(cFileLocal.Truncate(254), false)},
 {SqlFuncString.CharExp(cFileFtp.Truncate(254), false)},
 {SqlFuncString.CharExp(nCpreset_kb)},
 {SqlFuncString.CharExp(cError.Truncate(254), false)},
 {SqlFuncString.CharExp(cRefNr.Truncate(254), false)},
 {SqlFuncString.CharExp(cFBeltyp, false)},
 {SqlFuncString.CharExp(cFBelnr, false)},
 {SqlFuncString.CharExp(cText, false)},
 {SqlFuncString.CharExp(cResponse, false)})";

            // A write object named oTran connects, executes the insert and commits in one call.
            return new BfSqlWrite("oTran").bTranConnExecCommit(cSql, "ANONYMOUS");
        }

        #region Emention_Export_Allelio

        /// <summary>
        /// Holds the export outcome between calls; lUebermittOk is created by InitExportBeleg and
        /// later read by the other methods.
        /// </summary>
        internal sealed class Emention_Export_Allelio : DDFactory.IDDEmention_Export_Allelio
        {
            /// <summary>
            /// This is the same result object that InitExportBeleg returns, so later changes to it
            /// are visible to the caller as well.
            /// </summary>
            private DDretBool lUebermittOk;
            /// <summary>
            /// Built from the document type plus the document number, and given to the caller as
            /// the additional text on success.
            /// </summary>
            private string cBelTypNr;

            /// <summary>
            /// Each step runs only while the result is still successful: connect, lock the document
            /// row, read document and customer data, resolve the language, then select a delivery
            /// address.
            /// </summary>
            public DDretBool InitExportBeleg(int nBelId)
            {
                DDretDataTable vdetbx = new DDretDataTable();
                BfSqlWrite oTran = new BfSqlWrite("oTran");
                lUebermittOk = oTran.bConnect();

                string cBeltypName = string.Empty;
                int nBelegNummer = 0;
                object nRngnummer;
                string cEmailName = string.Empty;
                string cEmailAdresse = string.Empty;
                string cEmailDatei = string.Empty;
                string cFtpLogin = string.Empty;
                string cFtpCheckDir = string.Empty;
                string cFtpCheckFile = string.Empty;
                string cFtpUser = string.Empty;
                string cFtpPassword = string.Empty;
                string cFtpServer = string.Empty;
                string cFtpPath = string.Empty;
                string cKddr2art = string.Empty;
                string cKddr2Adr_kun = string.Empty;
                string cKddr2Form_kun = string.Empty;
                string cKddr3art = string.Empty;
                string cKddr3Adr_kun = string.Empty;
                string cKddr3Form_kun = string.Empty;
                string cKDSprach = string.Empty;
                int nKDSprachID = 0;
                string dKoSprDatum = string.Empty;
                int nDruckPreset = 0;
                int nTextdruck = 0;
                string cFehler = string.Empty;
                string cMessAus = string.Empty;
                int nKundenNr = 0;

                if ((bool)lUebermittOk)
                {
                    // The lock result replaces the connect result, so a failed lock stops all
                    // later steps.
                    lUebermittOk = oTran.bLock("rechkk", "bsbelid = " + SqlFuncString.CharExp(nBelId));
                }

                var dbEmail = new DDretDataTable();
                if ((bool)lUebermittOk)
                {
                    // Joins the document with its customer and left-joins the customer's kundenan
                    // entry that matches bsranummer for the current client, so fields taken from
                    // that entry can be null.
                    var cSqlEmail = $@"
 SELECT rechkk.*,
 kddr2art, kddr2form, kddr2adr, kddr3art, kddr3form, kddr3adr, kdsprach,
 xAnR.krdreigene, xAnR.krdrkeindr, xAnR.krdr2art, xAnR.krdr2form, xAnR.krdr2adr,
 CAST(newid() as char(50)) as xGuId
 FROM rechkk WITH(NOLOCK)
 {DDTabJoin.InnerJoin_Rechkk_Kunden}
 LEFT JOIN kundenan as xAnR WITH(NOLOCK) on xAnR.krnummer = bskundennr
 and xAnR.krlfdnr = bsranummer
 and xAnR.krmankey = {ExeStart.DDman.cKunden}
 WHERE bsbelid = {SqlFuncString.CharExp(nBelId)}
";

                    dbEmail = DDRFreeSelect.bSuchToDataTable(cSqlEmail);
                    // Both a failed query and a query that finds no document row end the process
                    // with failure.
                    lUebermittOk.elOk = dbEmail.elOk && dbEmail.enCount > 0;
                }

                // ********************
                // Analysiere das Ergebnis
                // ********************
                string cKddr2Adr;
                if ((bool)lUebermittOk)
                {
                    // Only the first returned row is evaluated.
                    DataRow row = dbEmail.DataTable.Rows[0];
                    cBeltypName = row.Field<string>("bsbeltyp");
                    nBelegNummer = row.Field<int>("bsbelnr");
                    // For example, type RE with number 1234 gives RE1234.
                    cBelTypNr = cBeltypName + nBelegNummer.ToString();
                    nKundenNr = row.Field<int>("bskundennr");
                    nKDSprachID = 0;
                    dKoSprDatum = string.Empty;
                    cKDSprach = row.Field<string>("kdsprach");
                    // A blank customer language falls back to the configured standard language, if
                    // that is set.
                    if (string.IsNullOrWhiteSpace(cKDSprach) && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve448StandardSprache))
                    {
                        cKDSprach = ExeStart.DDve._ve448StandardSprache;
                    }

                    var oSprach = DDFactoryRead.CreateRead("kosprach");
                    var oReturn = oSprach.fGetName(cKDSprach);
                    string cPrachName = oReturn.ecString;

                    // The language id and date are read only when a language code exists and a
                    // name is found for it; otherwise they stay 0 and empty.
                    if (!string.IsNullOrWhiteSpace(cKDSprach) && !string.IsNullOrWhiteSpace(cPrachName))
                    {
                        DataRow row2 = oSprach.fSelectRow(cKDSprach).fGetTopOne();
                        nKDSprachID = row2.Field<int>("kospid");
                        dKoSprDatum = row2.Field<string>("kospdatum");
                    }

                    cKddr2Adr = string.Empty;
                    // An address is looked for only when krdreigene is non-zero, with null
                    // counting as 0. Three candidates are checked in this order: the kundenan
                    // second address, the customer's second address, then the customer's third
                    // address. The first one that is non-blank and has art 6 and form 3 is chosen.
                    if ((row.Field<byte?>("krdreigene") ?? 0) != 0)
                    {
                        if (!string.IsNullOrWhiteSpace(row.Field<string>("krdr2adr")) && row.Field<int>("krdr2art") == 6 && row.Field<int>("krdr2form") == 3)
                        {
                            cKddr2Adr = row.Field<string>("krdr2adr");
                        }
                        else if (!string.IsNullOrWhiteSpace(row.Field<string>("kddr2adr")) && row.Field<int>("kddr2art") == 6 && row.Field<int>("kddr2form") == 3)
                        {
                            cKddr2Adr = row.Field<string>("kddr2adr");
                        }
                        else if (!string.IsNullOrWhiteSpace(row.Field<string>("kddr3adr")) && row.Field<int>("kddr3art") == 6 && row.Field<int>("kddr3form") == 3)
                        {
                            cKddr2Adr = row.Field<string>("kddr3adr");
                        }
                    }

                    // Success now depends only on whether an address was found, so krdreigene
                    // equal to 0 always ends with failure.
                    lUebermittOk.elOk = !string.IsNullOrWhiteSpace(cKddr2Adr);
                }

                if (lUebermittOk.elOk)
                {
                    // On success the caller receives the document type and number as additional
                    // text.
                    lUebermittOk.ecZusatzText = cBelTypNr;
                }

                return lUebermittOk;
            }

            public void PDF_Bearbeiten(string fileName)
            {
                if ((bool)lUebermittOk)
                {
                    string cSavedPDFFileAL = string.Empty;
                    string cSavedPDFFileSAL = string.Empty;
                }
            }


            /// <summary>Fehler in das SQL-Protokoll schreiben
            /// </summary>
            /// <param name='cXmlProt'>Zu protokollierender Text
            /// </param>
            /// <param name='nSek'>Prozessdauer
            /// </param>
            public void FehlerProtokollieren(string cXmlProt, double nSek)
            {
                // Nur Protokolldatei (sql) schreiben, wenn Protokolldatei (sql) aktiv ist
                if (ExeStart.DDve._ve374SqlProtokoll == 1)
                {
                    // The entry is written under the process name Emention_Export_Allelio with the
                    // text and duration; all other arguments are passed as fixed empty or zero
                    // values.
                    new VFPlib.ClassSqlProt().SqlProt("Emention_Export_Allelio", cXmlProt, nSek, 0, "", "", "", false, false, 0, "", "", 0, "");
                }
            }
        }

        #endregion
    }//class Bfedi

    #endregion

}//namespace pelveRel
