/*
 * Builds SQL batches as strings and fills in-memory DataTables for documents, their webestlp stock
 * rows and serien serial rows. Ek_BelPosInsert_Webestlp and EK_BelSerienUpdatePos run SELECTs but
 * only return the UPDATE and INSERT text they derive, so the caller decides when to execute it.
 * DataTableAbwCreate builds a one-row flags table; the caller must fill yyBelTyp and yyBelNeu
 * before Ek_DataTableAbwInit derives the remaining flags. Ek_DataTableBelKopfCalc then reads
 * yyEdit and yyBelTyp from that same row to decide whether to recompute VAT. Behaviour also
 * depends on global settings read through ExeStart.
 */
using pelveRel.Linq;
using dnI18n;
using dnI18n.Properties;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using static pelveRel.SqlFuncString;

namespace pelveRel {

    internal static partial class BfEk {

        /// <summary>
        /// Turns a comma-separated id string into a comma-separated SQL list for an IN clause, e.g.
        /// " 4, 7,,9" gives the CharExp forms of 4, 7 and 9; null yields an empty string, and a
        /// non-integer entry makes int.Parse throw.
        /// </summary>
        private static string IdList(string ids) {
            return string.Join(",", (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => SqlFuncString.CharExp(int.Parse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Closes the webestlp rows listed in statIds against a position quantity posMenge, either
        /// all at once or by consuming rows in order and splitting the one that overshoots; returns
        /// the statements joined by spaces, or an empty string when nothing matched.
        /// </summary>
        internal static string Ek_BelPosInsert_Webestlp(string statIds, decimal posMenge) {
            List<String> list = new List<string>();
            string idList = IdList(statIds);

            // Rows with an empty lpsernr sort last, so rows carrying a serial number are used
            // first when quantity is consumed below; lpid breaks ties.
            String q = @"
 SELECT *
 FROM webestlp WITH(NOLOCK)
 WHERE lpid in (" + idList + @")
 ORDER BY CASE WHEN lpsernr = '' THEN 1 ELSE 0 END, lpid
";
            DDretDataTable tmp = DDRFreeSelect.bSuchToDataTable(q);
            if (tmp.elOk && tmp.enCount > 0) {
                // Grouping on the constant 1 folds all rows into one group, giving one summary:
                // how many rows have an lpsernr read as 0 by GetInt, how many do not, and the
                // total lpmgist.
                var sum = tmp.DataTable.AsEnumerable().GroupBy(rows => 1).Select(groups =>
                    new { xOhneSn = groups.Sum(x => (x.GetInt("lpsernr") == 0) ? 1 : 0), xMitSn = groups.Sum(x => (x.GetInt("lpsernr") == 0) ? 0 : 1), xMengeIst = groups.Sum(x => x.GetDec("lpmgist")) });

                // Wraps the single summary row so fGetTopOne can read it like any other query
                // result.
                var oTable = new DDretDataTable(sum.Count(), sum.ToDataTable(""));

                DataRow oRow;
                if (oTable.elOk && (oRow = oTable.fGetTopOne()) != null) {
                    // If every row has a serial number, or the booked total equals posMenge
                    // exactly, all listed rows are marked 'F' with one UPDATE and no split is
                    // needed.
                    if ((oRow.GetInt("xOhneSn") == 0 && oRow.GetInt("xMitSn") > 0) || oRow.GetDec("xMengeIst") == posMenge) {
                        list.Add(@"
 UPDATE webestlp
 SET lpstatus = 'F'
 WHERE lpid in (" + idList + @")
");
                    }
                    else if ((oRow.GetInt("xOhneSn") > 0 && oRow.GetInt("xMitSn") == 0) || (oRow.GetDec("xMengeIst") != decimal.Zero && oRow.GetInt("xMitSn") > 0)) {
                        // Reached when no row has a serial number, or some do and the total is
                        // nonzero; t lists the columns copied verbatim when a row is split, and
                        // LPMGIST is set separately.
                        string t = "LPBELID,LPLIEFNR,LPBELNR,LPPOSNR,LPIDNR,LPLAGER,LPMGSOLL,LPDEFEKT,lpmhdatum,LPSERNR," +
                            "LPGARKENN,LPGARMON,LPERGKENN,LPERGMON,LPLFGKENN,LPLFGMON,LPWSNAME,LPDATUM,LPSTATUS," +
                            "LPLAGO1,LPCONTID,LPWEKEY,LPWEBEM,lpedat,lppaketnr,lpwszeit,LPMANKEY,lpposid";
                        // rest is the quantity still to be covered by rows; e.g. posMenge 5 with
                        // rows of 3 and 4: the first is closed whole leaving 2, the second is
                        // split into 2 closed and 2 kept open.
                        decimal rest = posMenge;
                        decimal lpmgist = 0;
                        foreach (DataRow row in tmp.DataTable.AsEnumerable()) {
                            lpmgist = row.GetDec("lpmgist");
                            // A row whose quantity fits into what is left is closed as is.
                            if (lpmgist <= rest) {
                                list.Add(@"
 UPDATE webestlp
 SET lpstatus = 'F'
 WHERE lpid = " + SqlFuncString.CharExp(row.GetInt("lpid")) + @"
");
                            }
                            else {
                                // The copy holding the surplus lpmgist minus rest is inserted
                                // before the original is updated, so it still takes the original's
                                // status rather than 'F'.
                                list.Add(@"
 INSERT INTO webestlp
 (LPMGIST," + t + @")
 SELECT " + SqlFuncString.CharExp(lpmgist - rest) + @" as LPMGIST,
 " + t + @"
 FROM webestlp WITH(NOLOCK)
 WHERE lpid = " + SqlFuncString.CharExp(row.GetInt("lpid")));
                                list.Add(@"
 UPDATE webestlp
 SET lpstatus = 'F',
 lpmgist = " + SqlFuncString.CharExp(rest) + @"
 WHERE lpid = " + SqlFuncString.CharExp(row.GetInt("lpid")));
                            }
                            // The full row quantity is subtracted, so after a split rest goes
                            // negative and the loop stops; rows after that point stay untouched.
                            rest -= lpmgist;
                            if (rest <= decimal.Zero) {
                                break;
                            }
                        }
                    }
                }
            }
            // Statements are only separated by a space; each is a complete statement on its own.
            return string.Join(" ", list);
        }

        /// <summary>
        /// Moves up to floor(menge) serial numbers of item arIdNr from an old document position to
        /// a new document, type and position, returning one UPDATE per serial row found.
        /// </summary>
        internal static string EK_BelSerienUpdatePos(
            string belTypNrAlt, int posNrAlt,
            int belIdNeu, string belTypNrNeu, int posNrNeu, int arIdNr, Decimal menge) {


            // The number must be read before belTypNrAlt is overwritten with just its type part.
            int belNrAlt = belTypNrAlt.GetBelNr();
            belTypNrAlt = belTypNrAlt.GetBelTyp();
            // TOP takes the whole part of menge, e.g. 2.7 selects at most 2 rows and 0.5 selects
            // none; only rows of the active mandant, with sekltyp 'L' and sestorno other than 'S',
            // are eligible.
            String pa = @"
 SELECT TOP " + SqlFuncString.CharExp(Convert.ToInt32(Math.Floor(menge))) + @" seserid, sesernr
 FROM serien WITH(NOLOCK)
 WHERE sebelnr = " + SqlFuncString.CharExp(belNrAlt) + @"
 and sebeltyp = " + SqlFuncString.CharExp(belTypNrAlt, false) + @"
 and seposnr = " + SqlFuncString.CharExp(posNrAlt) + @"
 and seidnr = " + SqlFuncString.CharExp(arIdNr) + @"
 and semankey = " + ExeStart.DDman.cAktiverMandant + @"
 and sekltyp = 'L' and sestorno != 'S'
 ORDER by seidnr
";
            DDretDataTable oTable = DDRFreeSelect.bSuchToDataTable(pa);
            String sUpdate = "";
            // If the query fails, no statements are built and an empty string is returned.
            if (oTable.elOk) {
                foreach (DataRow row in oTable.DataTable.AsEnumerable()) {
                    sUpdate += string.Format(@"
 UPDATE serien
 SET sebeltyp = {0},
 sebelnr = {1},
 sebelid = {2},
 seposnr = {3}
 WHERE seserid = {4}
",
 SqlFuncString.CharExp(belTypNrNeu.GetBelTyp(), false), SqlFuncString.CharExp(belTypNrNeu.GetBelNr()), SqlFuncString.CharExp(belIdNeu), SqlFuncString.CharExp(posNrNeu), row.GetInt("seserid"));
                }
            }
            return sUpdate;
        }

        /// <summary>
        /// Creates the flags table that the other methods read via Rows[0]; every column starts as
        /// DBNull until a caller sets it.
        /// </summary>
        internal static DataTable DataTableAbwCreate() {

            DataTable dtAbw = new DataTable();
            dtAbw.Columns.Add("yyBearbArt", typeof(string));
            dtAbw.Columns.Add("yyBelId", typeof(int));
            dtAbw.Columns.Add("yyBelTypNr", typeof(string));
            dtAbw.Columns.Add("yyBelTyp", typeof(string));
            dtAbw.Columns.Add("yyBelNr", typeof(Decimal));
            dtAbw.Columns.Add("yyBelModi", typeof(bool));
            dtAbw.Columns.Add("yyBelNeu", typeof(bool));
            dtAbw.Columns.Add("yyBelBez", typeof(string));
            dtAbw.Columns.Add("yyMitMwst", typeof(bool));
            dtAbw.Columns.Add("yyEdit", typeof(bool));
            dtAbw.Columns.Add("yyMark", typeof(bool));
            dtAbw.Columns.Add("yySave", typeof(bool));
            dtAbw.Columns.Add("yyBestand", typeof(bool));
            dtAbw.Columns.Add("yyInAbwick", typeof(bool));
            dtAbw.Columns.Add("yyPrint", typeof(bool));
            dtAbw.Columns.Add("yyPrintAgain", typeof(bool));
            dtAbw.Columns.Add("yyEmail", typeof(bool));
            dtAbw.Columns.Add("yyBetrag", typeof(bool));
            dtAbw.Columns.Add("yyReserv", typeof(bool));
            dtAbw.Columns.Add("yyLiefTerm", typeof(bool));
            dtAbw.Columns.Add("yyVersand", typeof(bool));
            dtAbw.Columns.Add("yyLoeschen", typeof(bool));
            dtAbw.Columns.Add("yyStorno", typeof(bool));
            dtAbw.Columns.Add("yyPosDel", typeof(bool));
            dtAbw.Columns.Add("yyUmwandeln", typeof(bool));
            dtAbw.Columns.Add("yyUmwBs", typeof(bool));
            dtAbw.Columns.Add("yyUmwWa", typeof(bool));
            dtAbw.Columns.Add("yyUmwKv", typeof(bool));
            dtAbw.Columns.Add("yyUmwGs", typeof(bool));
            dtAbw.Columns.Add("yyKopieren", typeof(bool));
            dtAbw.Columns.Add("yyKopAg", typeof(bool));
            dtAbw.Columns.Add("yyKopBs", typeof(bool));
            dtAbw.Columns.Add("yyKopKv", typeof(bool));
            dtAbw.Columns.Add("yyKopWa", typeof(bool));
            dtAbw.Columns.Add("yyAnzPos", typeof(int));
            dtAbw.Columns.Add("yyWerk", typeof(bool));
            dtAbw.Columns.Add("yyZeDaten", typeof(bool));
            dtAbw.Columns.Add("yyPrintBs", typeof(bool));
            dtAbw.Columns.Add("yyPrintRg", typeof(bool));
            dtAbw.Columns.Add("yyPrintSa", typeof(bool));
            dtAbw.Columns.Add("yyNegativ", typeof(bool));
            dtAbw.Columns.Add("yyUmwAg", typeof(bool));
            dtAbw.Columns.Add("yyKopGs", typeof(bool));
            dtAbw.Columns.Add("yyKopWg", typeof(bool));
            dtAbw.Columns.Add("yyKopNl", typeof(bool));
            dtAbw.Columns.Add("yyKopWn", typeof(bool));
            dtAbw.Columns.Add("yyKopWv", typeof(bool));
            dtAbw.Columns.Add("yyGutschrift", typeof(bool));
            dtAbw.Columns.Add("yyZbAenderung", typeof(bool));
            dtAbw.Columns.Add("yyProvAenderung", typeof(bool));
            dtAbw.Columns.Add("yySaveProj", typeof(bool));
            dtAbw.Columns.Add("yyVorfakt", typeof(bool));
            dtAbw.Columns.Add("yySaveVorf", typeof(bool));
            dtAbw.Columns.Add("yyGsMitBezug", typeof(bool));
            dtAbw.Columns.Add("yyGsAusWa", typeof(bool));
            dtAbw.Columns.Add("yyRgInGsBs", typeof(bool));
            dtAbw.Columns.Add("yyVaEing", typeof(bool));
            dtAbw.Columns.Add("yyVaWeOk", typeof(bool));
            dtAbw.Columns.Add("yySaveLs", typeof(bool));
            dtAbw.Columns.Add("yySerErf", typeof(bool));
            dtAbw.Columns.Add("yySerDru", typeof(bool));
            dtAbw.Columns.Add("yySaveSer", typeof(bool));
            dtAbw.Columns.Add("yySaveLag", typeof(bool));
            dtAbw.Columns.Add("yyFremdwae", typeof(bool));
            dtAbw.Columns.Add("yyEkGeaend", typeof(bool));
            dtAbw.Columns.Add("yyEk2Geaend", typeof(bool));
            dtAbw.Columns.Add("yyMwStAend", typeof(bool));
            dtAbw.Columns.Add("yyPosCount", typeof(int));
            dtAbw.Columns.Add("yyPosDa", typeof(bool));
            dtAbw.Columns.Add("yyGDa", typeof(bool));
            dtAbw.Columns.Add("yyNDa", typeof(bool));
            dtAbw.Columns.Add("yyRepDa", typeof(bool));
            dtAbw.Columns.Add("yyMDa", typeof(bool));
            dtAbw.Columns.Add("yyNurMDa", typeof(bool));
            dtAbw.Columns.Add("yyRInMDa", typeof(bool));
            dtAbw.Columns.Add("yyProdDa", typeof(bool));
            dtAbw.Columns.Add("yyGNegativ", typeof(bool));
            dtAbw.Columns.Add("yyGruppe", typeof(int));
            dtAbw.Columns.Add("yyGRecno", typeof(int));
            dtAbw.Columns.Add("yyGMenge", typeof(int));
            dtAbw.Columns.Add("yyNurLeistDa", typeof(bool));
            dtAbw.Columns.Add("yyRDa", typeof(bool));
            dtAbw.Columns.Add("yyRKompDa", typeof(bool));
            dtAbw.Columns.Add("yyNurRDa", typeof(bool));
            dtAbw.Columns.Add("yyBeleg", typeof(bool));
            dtAbw.Columns.Add("yyOffen", typeof(bool));
            dtAbw.Columns.Add("yyStamm", typeof(bool));
            dtAbw.Columns.Add("yyPosNeu", typeof(bool));
            dtAbw.Columns.Add("yyPosIA", typeof(bool));
            dtAbw.Columns.Add("yyPosMod", typeof(bool));
            dtAbw.Columns.Add("yyPosAktiv", typeof(bool));
            dtAbw.Columns.Add("yyPreisOK", typeof(bool));
            dtAbw.Columns.Add("yyReserv3", typeof(bool));
            dtAbw.Columns.Add("yyBeginn", typeof(bool));
            dtAbw.Columns.Add("yyLblE4", typeof(string));
            dtAbw.Columns.Add("yySVAnschrift", typeof(bool));
            dtAbw.Columns.Add("yyWEBelegTyp", typeof(string));
            dtAbw.Columns.Add("yyLblE1", typeof(string));
            dtAbw.Columns.Add("yyLblE2", typeof(string));
            dtAbw.Columns.Add("yyLblE3", typeof(string));
            dtAbw.Columns.Add("yyErledigen", typeof(bool));
            dtAbw.Columns.Add("yyWaehrung", typeof(bool));
            dtAbw.Columns.Add("yyudez", typeof(Decimal));
            dtAbw.Columns.Add("yyKommiss", typeof(bool));
            dtAbw.Columns.Add("yySaveKommiss", typeof(bool));
            dtAbw.Columns.Add("yyNotizDa", typeof(bool));
            dtAbw.Columns.Add("yyMinusPosDa", typeof(bool));
            dtAbw.Columns.Add("yyUmwNoEsc", typeof(bool));
            dtAbw.Columns.Add("yyKassErf", typeof(bool));

            // Exactly one row is added, and AcceptChanges leaves it in the Unchanged state so
            // later writes show up as modifications.
            DataRow newRow = dtAbw.NewRow();
            dtAbw.Rows.InsertAt(newRow, 0);
            dtAbw.AcceptChanges();

            return dtAbw;
        }

        /// <summary>
        /// Derives labels and permission flags from the document type and the header row, then
        /// writes them into every row of dtAbw; yyBelTyp and yyBelNeu must already be set, and
        /// dtBelKopf needs at least one row.
        /// </summary>
        internal static void Ek_DataTableAbwInit(ref DataTable dtAbw, DataTable dtBelKopf, DataRow tmpStamm) {

            bool lErledigen = false;
            bool lSvAnschrift = false;
            bool lSerErf = false;
            bool lSerDru = false;
            bool lFremdWaehrung = false;
            bool lEdit = false, lSave = false, lPrint = false,
            lPrintAgain = false, lLoeschen = false, lStorno = false;

            string cBelTyp = dtAbw.Rows[0].GetString("yyBelTyp");
            bool lBelNeu = dtAbw.Rows[0].GetBool("yyBelNeu");
            bool lKopieren = true;

            bool lPosDel = false;
            string cBelBezeichnung = "";
            string cWeBelegTyp = "";
            // Quick entry applies only to type B and only when the workstation setting is on.
            bool lKassErf = cBelTyp == "B" && ExeStart.DDws._wsekschnellerfassung;

            // When the header table has more than one row, the second one is used as the source
            // for status fields.
            DataRow oRow = dtBelKopf.Rows.Count > 1 ? dtBelKopf.Rows[1] : dtBelKopf.Rows[0];
            // A type not listed here leaves every flag false, the label empty and lKopieren true.
            switch (cBelTyp) {
                case "A":
                    cBelBezeichnung = Resources._tsg_318;
                    lEdit = true;
                    lSave = true;
                    lPrint = true;
                    lPrintAgain = lBelNeu ? false : true;
                    lLoeschen = true;
                    lStorno = false;
                    lFremdWaehrung = true;
                    break;

                case "B":
                    cBelBezeichnung = Resources._tsg_128;
                    if (!string.IsNullOrWhiteSpace(oRow.GetString("lbstatkz"))) {
                        cBelBezeichnung = cBelBezeichnung + " (" + oRow.GetString("lbstatkz") + ")";
                    }
                    // A valid lbstdatum appends the _tsg_66 suffix and, below, turns off editing
                    // and saving for type B.
                    if (!oRow.GetDateTime("lbstdatum").IsInvalidDateTime()) {
                        cBelBezeichnung = cBelBezeichnung + " (" + Resources._tsg_66 + ")";
                    }

                    lEdit = oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    lSave = oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    lPrint = true;
                    lPrintAgain = lBelNeu ? false : true;
                    // With this setting, deletion is never offered and cancellation is offered
                    // only for an existing document whose lbstbear is 0; otherwise deletion is
                    // offered and cancellation is not.
                    if (ExeStart.DDve._ve1229EKBestellungenStornieren) {
                        lLoeschen = false;
                        lStorno = !lBelNeu && oRow.GetInt("lbstbear") == 0;
                    }
                    else {
                        lLoeschen = true;
                        lStorno = false;
                    }
                    lFremdWaehrung = true;
                    break;

                case "C":
                    cBelBezeichnung = Resources._tsg_430;
                    lEdit = true;
                    lSave = true;
                    lPrint = true;
                    lPrintAgain = !lBelNeu;
                    lErledigen = true;
                    lLoeschen = true;
                    lStorno = false;
                    lSvAnschrift = true;
                    lSerErf = true;
                    lFremdWaehrung = true;
                    break;

                case "F":
                    // For F, position deletion and cancellation are offered only for an existing
                    // document without a valid lbstdatum; edit, save and print are offered only
                    // while the document is new.
                    if (lBelNeu || oRow.GetDateTime("lbstdatum").IsInvalidDateTime()) {
                        cBelBezeichnung = Resources._tsg_305;
                        if (!string.IsNullOrWhiteSpace(oRow.GetString("lbstatkz"))) {
                            cBelBezeichnung = cBelBezeichnung + " (" + oRow.GetString("lbstatkz") + ")";
                        }
                    }
                    else {
                        cBelBezeichnung = Resources._tsg_305 + " (" + Resources._tsg_66 + ")";
                    }
                    lEdit = lBelNeu;
                    lSave = lBelNeu;
                    lPrint = lBelNeu;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = false;
                    lPosDel = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    lStorno = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    cWeBelegTyp = "B";
                    lSerErf = true;
                    break;

                case "G":
                    if (lBelNeu || oRow.GetDateTime("lbstdatum").IsInvalidDateTime()) cBelBezeichnung = Resources._tsg_306;
                    else cBelBezeichnung = Resources._tsg_306 + " (" + Resources._tsg_66 + ")";
                    lEdit = lBelNeu;
                    lSave = lBelNeu;
                    lPrint = lBelNeu;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = false;
                    lStorno = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    cWeBelegTyp = "CDH";
                    lSerErf = true;
                    break;

                case "H":
                    // For H the label and the foreign-currency flag both depend on lbstatkz being
                    // "B".
                    cBelBezeichnung = oRow.GetString("lbstatkz") == "B" ? Resources._tsg_1367 : Resources._tsg_436;
                    lEdit = lBelNeu;
                    lSave = lBelNeu;
                    lPrint = lBelNeu;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = false;
                    lStorno = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime() && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    cWeBelegTyp = "CD";
                    lFremdWaehrung = oRow.GetString("lbstatkz") == "B";
                    break;

                case "I":
                    cBelBezeichnung = Resources._tsg_2151;
                    lEdit = true;
                    lSave = true;
                    lPrint = true;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = true;
                    lStorno = false;
                    lSvAnschrift = true;
                    cWeBelegTyp = "H";
                    lSerErf = true;
                    lFremdWaehrung = true;
                    break;

                case "E":
                    cBelBezeichnung = Resources._tsg_2524;
                    lEdit = lBelNeu;
                    lSave = lBelNeu;
                    lPrint = lBelNeu;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = false;
                    lStorno = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    lSvAnschrift = true;
                    cWeBelegTyp = "";
                    lSerErf = true;
                    lFremdWaehrung = true;
                    break;

                case "P":
                    if (lBelNeu || oRow.GetDateTime("lbstdatum").IsInvalidDateTime()) cBelBezeichnung = Resources._tsg_2526;
                    else cBelBezeichnung = Resources._tsg_2526 + " (" + Resources._tsg_66 + ")";
                    lEdit = lBelNeu;
                    lSave = lBelNeu;
                    lPrint = lBelNeu;
                    lPrintAgain = !lBelNeu;
                    lLoeschen = false;
                    lPosDel = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    lStorno = !lBelNeu && oRow.GetDateTime("lbstdatum").IsInvalidDateTime();
                    cWeBelegTyp = "E";
                    lSerErf = true;
                    break;
            }

            bool lZeDaten = !"FGHIP".Contains(cBelTyp ?? "") & lBelNeu;

            // ELO aktiv
            if (!string.IsNullOrWhiteSpace(ExeStart.DDve._ve530EloPfad)) {
                // A non-blank ELO path turns off printing and reprinting, and through yyEmail
                // below also email.
                lPrint = false;
                lPrintAgain = false;
            }

            bool lNotizDa;
            if (lBelNeu) {
                lNotizDa = false;
            }
            else {
                // For existing documents, checks whether a liefnt note exists for this supplier
                // number, mandant, document number and type; new documents never have one.
                lNotizDa = (bool)DDRFreeSelect.bSuchVorhanden("liefnt",
                    "lnnummer = " + SqlFuncString.CharExp(tmpStamm.GetInt("lfnummer")) + " " +
                    "and lnmankey = " + ExeStart.DDman.cLief + " " +
                    "and lnbelnr = " + SqlFuncString.CharExp(oRow.GetInt("lbbelnr")) + " " +
                    "and lnbeltyp = " + SqlFuncString.CharExp(cBelTyp, false) + " ");
            }

            // A nonzero lbkdnummer appends the _tsg_2583 suffix after any suffix added in the
            // switch.
            if (oRow.GetInt("lbkdnummer") != 0) {
                cBelBezeichnung = cBelBezeichnung + " (" + Resources._tsg_2583 + ")";
            }


            // yyAnzPos and yyUmwNoEsc are reset and yySerDru is written false on every call,
            // whatever the type.
            dtAbw.ReplaceAll(abwRow => {
                abwRow["yyBelBez"] = cBelBezeichnung;
                abwRow["yyEdit"] = lEdit;
                abwRow["yySave"] = lSave;
                abwRow["yyPrint"] = lPrint;
                abwRow["yyPrintAgain"] = lPrintAgain;
                abwRow["yyEmail"] = lPrint;
                abwRow["yyLoeschen"] = lLoeschen;
                abwRow["yyStorno"] = lStorno;
                abwRow["yyPosDel"] = lPosDel;
                abwRow["yyAnzPos"] = 0;
                abwRow["yyZeDaten"] = lZeDaten;
                abwRow["yySerErf"] = lSerErf;
                abwRow["yySerDru"] = lSerDru;
                abwRow["yyWaehrung"] = lFremdWaehrung;
                abwRow["yyErledigen"] = lErledigen;
                abwRow["yySvAnschrift"] = lSvAnschrift;
                abwRow["yyKopieren"] = lKopieren;
                abwRow["yyWeBelegTyp"] = cWeBelegTyp;
                abwRow["yyNotizDa"] = lNotizDa;
                abwRow["yyUmwNoEsc"] = false;
                abwRow["yyKassErf"] = lKassErf;
            });
        }

        /// <summary>
        /// Recomputes VAT per rate and the header totals when the document is editable, otherwise
        /// loads stored per-rate values; in both cases it refreshes the header's effective VAT
        /// percentage.
        /// </summary>
        internal static void Ek_DataTableBelKopfCalc(ref DataTable dtBelKopf, ref DataTable tableMwst, 
            DDretDataTable tmpBelMwst, DataRow tmpStamm, DataTable dtAbw) {

            // With no header table nothing is done, and with no tmpStamm below neither branch nor
            // the percentage runs.
            if (dtBelKopf == null) return;

            DataRow dtAbwRow = dtAbw.Rows[0];
            // Shipping, packaging and insurance are summed once and treated as one extra net
            // amount for the header totals.
            decimal lbversand = dtBelKopf.Rows[0].GetDec("lbversand") + dtBelKopf.Rows[0].GetDec("lbverpack") + dtBelKopf.Rows[0].GetDec("lbversich");
            decimal mwst = 0;
            bool lMitMwst= false;
            if(tmpStamm != null) {
                if (dtAbwRow.GetBool("yyEdit")) {
                    // VAT applies only when the supplier's lfmwstkz is zero; the two license
                    // checks below can then switch it off again.
                    lMitMwst = tmpStamm.GetDec("lfmwstkz") == decimal.Zero;
                    // With this license, a firm country of "A" and a non-blank supplier country
                    // other than "A" means no VAT.
                    if(lMitMwst && ExeStart.DDdspath.LizLeft("LINDE") && ExeStart.DDfimand.ADLANDKZ == "A" && 
                        !string.IsNullOrWhiteSpace(tmpStamm.GetString("adlandkz")) && tmpStamm.GetString("adlandkz") != "A") {
                        lMitMwst = false;
                    }
                    else if (lMitMwst && ExeStart.DDdspath.LizLeft("IXTELOR") &&
                        dtBelKopf.Rows[0].GetString("lbsperr").TrimAll().ToUpper().In(new []{ "RC", "OS" })) {
                        lMitMwst = false;
                    }

                    // Types A and B always take VAT, C, D, F and G only with their setting, and H
                    // only when lbstatkz is B or G; an empty yyBelTyp also passes, since
                    // "AB".Contains("") is true.
                    if (lMitMwst && (
                        "AB".Contains(dtAbwRow.GetString("yyBelTyp")) ||
                        (dtAbwRow.GetString("yyBelTyp") == "C" && ExeStart.DDve._ve446RsMitMwst) ||
                        (dtAbwRow.GetString("yyBelTyp") == "D" && ExeStart.DDve._ve447RsGsMitMwst) ||
                        (dtAbwRow.GetString("yyBelTyp") == "F" && ExeStart.DDve._ve365WeBestellungMitMwst) ||
                        (dtAbwRow.GetString("yyBelTyp") == "G" && ExeStart.DDve._ve1640WeRsMitMwst) ||
                        (dtAbwRow.GetString("yyBelTyp") == "H" && dtBelKopf.Rows[0].GetString("lbstatkz").In(new[] { "B", "G" })))) {
                        decimal mwstLf;
                        decimal mwstSs;
                        foreach (DataRow row in tableMwst.AsEnumerable()) {

                            // Rows with zero price and zero shipping keep their existing blmwst
                            // and blbetrag and add nothing to the total.
                            if (row.GetDec("blekpreis") != decimal.Zero || row.GetDec("blversand") != decimal.Zero) {
                                mwstSs = row.GetDec("xSsSatz");
                                // xSsSatz is applied as a factor, e.g. (100 + 19.99) * 0.19 =
                                // 22.7981, rounded to 22.80, giving blbetrag 142.79.
                                mwstLf = Math.Round((row.GetDec("blekpreis") + row.GetDec("blversand")) * mwstSs, 2, MidpointRounding.AwayFromZero);
                                row["blmwst"] = mwstLf;
                                row["blbetrag"] = row.GetDec("blekpreis") + row.GetDec("blversand") + mwstLf;
                                mwst += mwstLf;
                            }
                        }
                    }
                    else {
                        // Without VAT the gross amount equals the net amounts; blmwst is left as
                        // it was, and the header VAT becomes 0.
                        tableMwst.ReplaceAll(x => x["blbetrag"] = x.GetDec("blekpreis") + x.GetDec("blversand"));
                    }

                    // The header VAT is the sum of the rounded per-rate amounts, not the VAT on
                    // the header total.
                    dtBelKopf.Rows[0]["lbmwst"] = mwst;
                    dtBelKopf.Rows[0]["lbbetrag"] = dtBelKopf.Rows[0].GetDec("lbekpreis") + lbversand + mwst;
                }
                else {
                    // Stored values are copied onto the rows with the same blmwstid; the header
                    // totals are left as loaded, and a failed query copies nothing.
                    if (tmpBelMwst.elOk) {
                        foreach (DataRow belMwstRow in tmpBelMwst.DataTable.AsEnumerable()) {
                            foreach (DataRow row in tableMwst.AsEnumerable().Where(x => x.GetInt("blmwstid") == belMwstRow.GetInt("blmwstid"))) {
                                row["blekpreis"] = belMwstRow.GetDec("blekpreis");
                                row["blversand"] = belMwstRow.GetDec("blversand");
                                row["blbetrag"] = belMwstRow.GetDec("blbetrag");
                                row["blmwst"] = belMwstRow.GetDec("blmwst");
                            }
                        }
                    }
                }

                decimal lfmwstsatz = 0;
                // Effective rate, e.g. lbmwst 19 on net 95 plus lbversand 5 gives 19.00; a zero
                // net total gives 0 instead of dividing by zero.
                if ((dtBelKopf.Rows[0].GetDec("lbekpreis") + lbversand) != decimal.Zero) {
                    lfmwstsatz = dtBelKopf.Rows[0].GetDec("lbmwst") / (dtBelKopf.Rows[0].GetDec("lbekpreis") + lbversand) * 100;
                }
                else {
                    lfmwstsatz = 0.00m;
                }

                dtBelKopf.Rows[0]["xMwStProz"] = Math.Round(lfmwstsatz, 2, MidpointRounding.AwayFromZero);
            }
        }
    } // end BfEk
}
