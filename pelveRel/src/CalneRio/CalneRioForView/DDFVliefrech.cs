/*
 * Serves a data view over the rechlk invoice records by mapping string keys to SQL queries,
 * calculations and saves, each scoped to the active client keys in ExeStart.DDman. Reads run
 * through DDRFreeSelect and return DDretDataTable results. BetragAusWeBerechnen walks the linked
 * rechlkwe rows, pulls amounts from bestlk, bestlp and bestlkmwst, splits net and tax into two
 * rate buckets, converts currencies and writes totals and differences back into the caller's row.
 * The instance carries state between calls: _rechlk, _rechlkWE and _rechlkWEAlt must be loaded
 * through fSelect before the calculation or the TRANSBEGIN save reads them. The tax-rate list is
 * set up lazily by the "MWST_STSATZ" key and read during the calculation.
 */
using pelveRel.DorteRex;
using pelveRel.DorteRex.DDRTab;
using pelveRel.Linq;
using pelveRel.Logistik;
using fenvoBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VFPlib;

namespace pelveRel.CalneRio.CalneRioForView
{
    /// <summary>
    /// Each overload of fSelect and fSpeichern switches on a string key, so one instance serves
    /// every request the view makes. Fields set by one call are read by later calls on the same
    /// instance.
    /// </summary>
    internal sealed class DDFVliefrech : DDRFV000
    {
        /// <summary>
        /// Set only by GetRechlk through the default fSelect key. The TRANSBEGIN save reads its
        /// first row's lrbelid when ecSuchbegriffe[2] is not "0".
        /// </summary>
        private DDretDataTable _rechlk;
        /// <summary>
        /// The rechlkwe rows tied to the invoice being edited. GetRechlkwe sets it to an empty
        /// result, and it is replaced by the DataTable overload of fSelect for any key other than
        /// "GB" or "EB" and by fSpeichern with "REFRESH_RECHLKWE". BetragAusWeBerechnen reads its
        /// elOk without a null check, and TRANSBEGIN inserts all of its rows, so one of these calls
        /// must come first.
        /// </summary>
        private DDretDataTable _rechlkWE;
        /// <summary>
        /// Rows already stored under one lrwbelid, loaded by the "RechlkWeAlt" key.
        /// BetragAusWeBerechnen merges them in only when ecSuchbegriffe[2] is not "0".
        /// </summary>
        private DDretDataTable _rechlkWEAlt;
        /// <summary>
        /// The table last passed to the DataTable overload of fSelect, which returns it wrapped.
        /// </summary>
        private DataTable _viewTable;
        /// <summary>
        /// Appended to queries that join bestlk with bestlp so only positions whose lpgrund is a
        /// single space or '+' count. Example: a position with lpgrund '-' is left out of GetTmpRC,
        /// GetBestlp case "1" and GetTmpWE's position query. The same condition is also written
        /// inline in GetBestlp case "2" and in the save path.
        /// </summary>
        private const string whereGroup = " and lpgrund in (space(1), '+') ";

        /// <summary>
        /// Each case reads fixed indexes of parameter, so the caller must pass at least that many
        /// entries or the array access throws. Example: "WAEH" and "WE" need three, "RC" and
        /// "Liefan" need two. Any key not listed, including "RECHLK", loads the rechlk row by
        /// lrbelid.
        /// </summary>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            switch (key)
            {
                // Returns an empty table. Its effect is that it replaces the global lazy tax-rate
                // list for the given date.
                case "MWST_STSATZ":
                    return RefreshMwstDatum(parameter[0]);
                case "MWST_RECHLK":
                    return GetRechlkMwst(parameter[0]);
                case "WAEH":
                    return GetWaehrung(parameter[0], parameter[1], parameter[2]);
                case "OPK":
                    return GetOPK(parameter[0]);
                case "WE":
                    return GetTmpWE(parameter[0], parameter[1], parameter[2]);
                case "RC":
                    return GetTmpRC(parameter[0], parameter[1]);
                case "BESTLKMWST":
                    return GetBestlkMwst(parameter[0]);
                case "BESTLP":
                    return GetBestlp(parameter);
                // Takes three parameters: document number, type and lbliefnr. A non-empty result
                // means that document exists for the active client.
                case "BESTLK":

                    return GetBestlk_lbbelnr(parameter);
                case "WeBelTyp":
                    return GetWeBelTyp(parameter[0]);
                case "RechlkWe":
                    // The result has the rechlkwe columns but no rows. The caller fills it as the
                    // working set of linked rows.
                    return GetRechlkwe();
                case "RechlkWeAlt":
                    return GetRechLkWeAlt(parameter[0]);
                case "BANK":
                    return GetBank(parameter[0]);
                case "LIEF":
                    return GetLief(parameter[0]);
                case "Liefan":
                    return GetAdname2(parameter[0], parameter[1]);
                case "BELEGNR":
                    return GetBelegNr(parameter[0], parameter[1], parameter[2]);
                case "CheckInterenBelNR":
                    return CheckInterenBelNR(parameter[0]);
                case "Kreditorenkonto":
                    return Kreditorenkonto();

                // Reached for "RECHLK" and any unknown key. The result is cached in _rechlk for
                // the save path.
                default: // RECHLK
                    return GetRechlk(parameter[0]);
            }
        }

        /// <summary>
        /// Turns a string into SQL text for a numeric comparison. An integer that parses under the
        /// invariant culture, with optional sign and surrounding whitespace, comes back as plain
        /// digits. Anything else comes back as the literal NULL. Example: " 42" gives "42", while
        /// "4a", "" or a value outside the long range gives "NULL". Under standard null semantics
        /// "col = NULL" then matches no row, so bad input yields an empty result rather than a
        /// broken statement.
        /// </summary>
        private static string SqlZahl(string wert)
        {
            long zahl;
            return long.TryParse(wert, NumberStyles.Integer, CultureInfo.InvariantCulture, out zahl)
                ? zahl.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }

        /// <summary>
        /// Reads FMKREKEYV and FMKREKEYB from fimand for the key in ExeStart.DDfimand.FMFINKEY. The
        /// key is written into the text as-is through String.Format.
        /// </summary>
        private DDretDataTable Kreditorenkonto()
        {
            var tsSql = String.Format(@"
 select FMKREKEYV, FMKREKEYB from fimand with (NOLOCK) 
 where fmmankey = {0}
"           , ExeStart.DDfimand.FMFINKEY);

            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Prüft ob die interne BelegNr in RechLk schon existiert -> FEHLER
        /// </summary>
        private DDretDataTable CheckInterenBelNR(string tlrintbelnr)
        {
            // Only rows with lrstbear = 0 for the active client count. TOP 1 limits the result to
            // zero or one row, so callers test the row count.
            string tsSql = @"
 SELECT top 1 lrbelegtyp ,lrbelegnr,lrliefnr 
 FROM rechlk WITH(NOLOCK)
 WHERE lrintbelnr = " + SqlZahl(tlrintbelnr) + @"
 and lrstbear = 0
 and lrmankey = " + ExeStart.DDman.cAktiverMandant + @"
";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// parameter[0] is the document number, parameter[1] the type (quoted through
        /// SqlFuncString.CharExp) and parameter[2] the lbliefnr. One lbbelnr row comes back per
        /// match, so an empty result means no such bestlk header exists for the active client.
        /// </summary>
        private DDretDataTable GetBestlk_lbbelnr(string[] parameter)
        {
            string tsSql = @"
 SELECT lbbelnr
 FROM bestlk WITH(NOLOCK)
 WHERE lbbelnr = " + SqlZahl(parameter[0]) + @"
 and lbbeltyp = " + SqlFuncString.CharExp(parameter[1]) + @"
 and lbliefnr = " + SqlZahl(parameter[2]) + @"
 and lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// This is the overload used on single rows of the view table. Keys other than the three
        /// named ones add the helper columns through GetDefaultTable.
        /// </summary>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            switch (key)
            {
                case "Betragausweberechnen":
                    return BetragAusWeBerechnen(oRow);
                case "TAGEREAL":
                    return GetTageReal(oRow);
                case "Betragmitkursumrechnen":
                    return GetBetrag(oRow);
                default:
                    return GetDefaultTable(oRow);
            }
        }

        /// <summary>
        /// Converts tlrbrutto from the row's twaehrung into ExeStart.DDve._ve006Waehrungskuerzel.
        /// It uses the row's own tukurs and ueinh and stores the result in sdmbetrag. The returned
        /// count is always 1, whatever the table holds.
        /// </summary>
        private DDretDataTable GetBetrag(DataRow oRow)
        {
            oRow["sdmbetrag"] = Bf.BetragMitKursUmrechnen(oRow.Field<decimal>("tlrbrutto"), oRow.Field<string>("twaehrung"), ExeStart.DDve._ve006Waehrungskuerzel,
                DateTime.Now, oRow.Field<decimal>("tukurs"), oRow.Field<decimal>("ueinh"), 0);
            return new DDretDataTable(1, oRow.Table);
        }

        /// <summary>
        /// Adds the nine helper columns that BetragAusWeBerechnen and GetTageReal later read or
        /// write, and sets their starting values on the given row only. Other rows in the same
        /// table keep DBNull in these columns. DataColumnCollection.Add throws
        /// DuplicateNameException when a name already exists, so this may run only once per table.
        /// </summary>
        private DDretDataTable GetDefaultTable(DataRow oRow)
        {
            oRow.Table.Columns.Add("tagereal", typeof(int));
            oRow["tagereal"] = 0;
            oRow.Table.Columns.Add("mandWaeh", typeof(string));
            oRow["mandWaeh"] = "";
            oRow.Table.Columns.Add("ueinh", typeof(decimal));
            oRow["ueinh"] = 0;
            oRow.Table.Columns.Add("liefOhneMwst", typeof(bool));
            oRow["liefOhneMwst"] = false;
            oRow.Table.Columns.Add("kursAusWe", typeof(bool));
            oRow["kursAusWe"] = false;
            oRow.Table.Columns.Add("nettoBetragAnzeigen", typeof(bool));
            oRow["nettoBetragAnzeigen"] = false;
            oRow.Table.Columns.Add("kursAusWeVorschlagen", typeof(bool));
            oRow["kursAusWeVorschlagen"] = false;
            oRow.Table.Columns.Add("mwstAusFormularArray1", typeof(bool));
            oRow["mwstAusFormularArray1"] = false;
            oRow.Table.Columns.Add("mwstAusFormularArray2", typeof(bool));
            oRow["mwstAusFormularArray2"] = false;
            return new DDretDataTable(oRow.Table.Rows.Count, oRow.Table);
        }

        /// <summary>
        /// Uses ecSuchbegriffe[2] as the mode switch. When it is not "0" the type argument is fixed
        /// at 1; otherwise it is tlfzbArt + 1. Example: tlfzbArt 2 gives 3 when ecSuchbegriffe[2]
        /// is "0", and 1 otherwise. The result lands in tagereal, a column that GetDefaultTable
        /// creates, so that call must come first.
        /// </summary>
        private DDretDataTable GetTageReal(DataRow oRow)
        {
            int tagereal = oRow.Field<int>("tlrFaelligN");
            int tlfzbart = ecSuchbegriffe[2] != "0" ? 1 : oRow.Field<int>("tlfzbArt") + 1;
            oRow["tagereal"] = Bf.Get_Tage_Real(oRow.Field<DateTime>("tlrDatum"), tagereal, tlfzbart);
            return new DDretDataTable(oRow.Table.Rows.Count, oRow.Table);
        }

        /// <summary>
        /// belegNr and belegTyp are quoted as text and liefNr goes through SqlZahl. A returned row
        /// means an active (lrstbear = 0) rechlk record with that number and type already exists
        /// for that lrliefnr under the active client.
        /// </summary>
        private DDretDataTable GetBelegNr(string belegNr, string belegTyp, string liefNr)
        {
            string tsSql = string.Format(@"
 SELECT top 1 lrbelegnr
 FROM rechlk WITH(NOLOCK)
 WHERE lrbelegnr = {0}
 and lrbelegtyp = {1}
 and lrliefnr = {2}
 and lrstbear = 0
 and lrmankey = {3}
", SqlFuncString.CharExp(belegNr), SqlFuncString.CharExp(belegTyp), SqlZahl(liefNr), ExeStart.DDman.nAktiverMandant);
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Reads the payment and tax settings of one lief row plus adlandkz from its joined
        /// address. The client filter uses ExeStart.DDman.cLief, not the active client key.
        /// </summary>
        private DDretDataTable GetLief(string liefNr)
        {
            string tsSql = @"
 SELECT lfmwstkz, lfsktage, lfskproz, lfnetage, lfnetage, 
 lfzanummer, lfwae, lfzahlart, lfzbart, adlandkz
 FROM lief WITH(NOLOCK)
 " + DDTabJoin.LeftJoin_Lief_Adressen + @"
 WHERE lfnummer = " + SqlZahl(liefNr) + @"
 AND lfmankey = " + ExeStart.DDman.cLief + @"
";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// WHERE 0=1 returns the column schema of rechlkwe with no rows.
        /// </summary>
        private DDretDataTable GetRechlkwe()
        {
            _rechlkWE = DDRFreeSelect.bSuchToDataTable(@"SELECT * FROM rechlkwe WITH(NOLOCK) WHERE 0=1", "");
            return _rechlkWE;
        }

        /// <summary>
        /// Loads every rechlkwe row stored under the given lrwbelid and keeps them in _rechlkWEAlt
        /// for the merge in BetragAusWeBerechnen.
        /// </summary>
        private DDretDataTable GetRechLkWeAlt(string lrbelid)
        {
            _rechlkWEAlt = DDRFreeSelect.bSuchToDataTable(@"SELECT * FROM rechlkwe WITH(NOLOCK) WHERE lrwbelid = " + SqlZahl(lrbelid), "");
            return _rechlkWEAlt;
        }

        /// <summary>
        /// Joins liefan to adressen and keeps only laakenn = 'Z'. ISNULL turns a missing adname2
        /// into an empty string, and no matching row gives an empty result.
        /// </summary>
        private DDretDataTable GetAdname2(string lrliefnr, string tlrzanummer)
        {
            string tsSql = string.Format(@"
 SELECT ISNULL(adname2, '') as adname2
 FROM liefan WITH(NOLOCK)
 INNER JOIN adressen WITH(NOLOCK) ON adnummer = laadnummer
 WHERE lanummer = {0}
 AND lalfdnr = {1}
 AND lamankey = {2}
 AND laakenn = 'Z'
", SqlZahl(lrliefnr), SqlZahl(tlrzanummer), ExeStart.DDman.nAktiverMandant);
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// The argument goes into ablfdnr. The abnummer filter comes from
        /// ExeStart.DDfimand.FMADNUMMER.
        /// </summary>
        private DDretDataTable GetBank(string abnummer)
        {
            string tsSql = @"
 SELECT abbank
 FROM adressb WITH(NOLOCK)
 WHERE abnummer = " + SqlFuncString.CharExp(ExeStart.DDfimand.FMADNUMMER) + @"
 and ablfdnr = " + SqlZahl(abnummer) + @"
";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Any key other than "GB" or "EB" makes the passed table the new _rechlkWE, the set the
        /// calculation and the save use. All keys store the table in _viewTable and return it with
        /// its row count.
        /// </summary>
        public override DDretDataTable fSelect(string key, DataTable oTable)
        {
            _viewTable = oTable;
            switch (key)
            {
                case "GB":
                    break;

                case "EB":
                    break;

                default:
                    _rechlkWE = new DDretDataTable(oTable.Rows.Count, oTable);
                    break;
            }

            return new DDretDataTable(_viewTable.Rows.Count, _viewTable);
        }

        /// <summary>
        /// GROUP BY returns each distinct lrwbeltyp and lrwbelnr pair once for the given lrwbelid.
        /// </summary>
        private DDretDataTable GetWeBelTyp(string lrwbelid)
        {
            string tsSql = @"
 SELECT lrwbeltyp, lrwbelnr 
 FROM rechlkwe WITH(NOLOCK)
 WHERE lrwbelid = " + SqlZahl(lrwbelid) + @"
 group by lrwbeltyp, lrwbelnr
";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// kookey is quoted as text. The result holds kotext for that key, or no row.
        /// </summary>
        private DDretDataTable GetOPK(string kookey)
        {
            return DDRFreeSelect.bSuchToDataTable(@"SELECT kotext FROM koopk WITH(NOLOCK) WHERE kookey = " + SqlFuncString.CharExp(kookey), "");
        }

        /// <summary>
        /// Sums lpstueck * lpekpreis over the document's bestlp positions, counting only those
        /// whose lpidnr has kamwstrsv = 1 in the top aelka row. ISNULL on the subquery excludes
        /// positions with no aelka row. ISNULL on the sum yields one row with 0 when nothing
        /// qualifies. Example: positions 3 × 10.00 and 1 × 5.00, both flagged, give 35.00.
        /// BetragAusWeBerechnen sets lblRsv when this is above zero.
        /// </summary>
        private DDretDataTable GetTmpRC(string belNr, string belTyp)
        {
            string tsSql = string.Format(@"
 SELECT ISNULL(SUM(lpstueck * lpekpreis), 0) as xRsvEur
 FROM bestlk WITH(NOLOCK)
 {0}
 WHERE lbbelnr = {1}
 and lbbeltyp = {2}
 and lbmankey = {3}
 {4}
 and isnull((SELECT TOP 1 kamwstrsv FROM aelka WITH(NOLOCK)
 {5}
 WHERE kkidnr = lpidnr
 ORDER by kkidnr), CAST(0 as bit)) = 1
", DDTabJoin.InnerJoin_Bestlk_Bestlp, SqlZahl(belNr), SqlFuncString.CharExp(belTyp), ExeStart.DDman.nAktiverMandant, whereGroup, DDTabJoin.InnerJoin_Aelka_Kokatar);
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Returns one row per blmwstid of the lbbelid, with summed blekpreis as ekpreis and summed
        /// blmwst. qq repeats the total count of bestlkmwst rows for that lbbelid in every row, so
        /// any returned row has qq of at least 1.
        /// </summary>
        private DDretDataTable GetBestlkMwst(string belID)
        {
            string tsSql = @"
select 
(select count(*) 
from bestlkmwst WITH(NOLOCK)
WHERE blbelid = " + SqlZahl(belID) + @")as qq,
mm.*
from ( 
select
 sum(blekpreis)as ekpreis,
 sum(blmwst) as blmwst,blmwstid
FROM bestlkmwst WITH(NOLOCK) 
WHERE blbelid = " + SqlZahl(belID) + @"
group by blbelid, blmwstid
)as mm ";
            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// parameter[0] picks the query. With "1", parameter[1] and [2] are document number and
        /// type. With "2", parameter[1] is an lpbelid.
        /// </summary>
        private DDretDataTable GetBestlp(params string[] parameter)
        {
            string tsSql = String.Empty;
            switch (parameter[0])
            {
                // Lists the qualifying positions of one bestlk document in lpposnr order.
                case "1":
                    tsSql = string.Format(@"
 SELECT lpposnr, lpidnr, lpstueck, lpekpreis, 
 lbstatkz, lpurwae, lpurkurs, lpbelrab
 FROM bestlk WITH(NOLOCK)
 {0}
 WHERE lbbelnr = {1}
 and lbbeltyp = {2}
 and lbmankey = {3}
 {4} ORDER by lpposnr
", DDTabJoin.InnerJoin_Bestlk_Bestlp, SqlZahl(parameter[1]), SqlFuncString.CharExp(parameter[2]), ExeStart.DDman.nAktiverMandant, whereGroup);
                    break;

                // Groups the positions of one lpbelid by lpurwae, taking the highest lpurkurs and
                // lpureinh and the sum of each position's ROUND(lpstueck * lpekwae, 2). Example: 3
                // × 1.25 and 2 × 4.50 in one currency give one row with lpurnettowe 12.75. A
                // second currency among the positions gives a second row.
                case "2":
                    tsSql = @"
select 
lpurwae, 
max(lpurkurs) as lpurkurs, 
max(lpureinh) as lpureinh,
SUM(ROUND(lpstueck * lpekwae,2)) as lpurnettowe
from bestlp with(nolock)
where lpbelid = " + SqlZahl(parameter[1]) + @"
 and lpgrund in (space(1), '+') 
group by lpurwae";
                    break;
            }

            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// A posNr that is null, blank or "0" selects header totals from bestlk alone. Any other
        /// value joins bestlp and returns just that position, with its tax ids, the ids for the
        /// extra charges and its lpurwae rate fields. BetragAusWeBerechnen passes lrwposnr, so
        /// rechlkwe rows with position 0 take the header path.
        /// </summary>
        private DDretDataTable GetTmpWE(string posNr, string belegNr, string belegTyp)
        {
            string tsSql;
            if (string.IsNullOrWhiteSpace(posNr) || posNr == "0")
            {
                tsSql = string.Format(@"
 SELECT lbbelid, lbekpreis, lbbetrag, lbversand, lbverpack, lbversich,
 lbekvers, lbmwst, lbwaehrung, lbzb
 FROM bestlk WITH(NOLOCK)
 WHERE lbbelnr = {0}
 and lbbeltyp = {1}
 and lbmankey = {2}", SqlZahl(belegNr), SqlFuncString.CharExp(belegTyp), ExeStart.DDman.nAktiverMandant);
            }
            else
            {
                tsSql = string.Format(@"
 SELECT lpbelid, lpekpreis, lpstueck, lpversand, lpverpack, lpversich,
 lpmwst, lbmwst, lbwaehrung,lbmwstvers, lbmwstverp, lbmwstvrsi, lbzb,
 lpurwae, lpurkurs, lpureinh, lpekwae, lpbelrab
 FROM bestlk WITH(NOLOCK)
 {0}
 WHERE lbbelnr = {1}
 and lbbeltyp = {2}
 and lbmankey = {3}
 {4}
 and lpposnr = {5}", DDTabJoin.InnerJoin_Bestlk_Bestlp, SqlZahl(belegNr), SqlFuncString.CharExp(belegTyp), ExeStart.DDman.nAktiverMandant, whereGroup, SqlZahl(posNr));
            }

            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Builds invoice amounts from the linked documents in _rechlkWE, plus _rechlkWEAlt when
        /// ecSuchbegriffe[2] is not "0". Three sets of sums run side by side: totals in the
        /// document currency, per-document totals converted with the rate found on the positions
        /// (the *Kurs values), and per-row values (akt*, pos*). After the loop, one set is chosen,
        /// rounded and written to the caller's row. The row needs the GetDefaultTable columns as
        /// well as tWaehrung, tukurs, cbBelegTyp, cbRc and the tlr* amount columns.
        /// </summary>
        private DDretDataTable BetragAusWeBerechnen(DataRow CurrentRow)
        {
            DataRow drWe, drLp, drRc;
            DDretDataTable weTable, lpTable, rcTable, mwstTable;
            // Maps cbBelegTyp 0 to "F" and 1 to "G". Any other value, such as 2 or -1, maps to
            // "H".
            string belTyp = CurrentRow.Field<int>("cbBelegTyp") == 0 ? "F" : CurrentRow.Field<int>("cbBelegTyp") == 1 ? "G" : "H";

            // When _rechlkWE is not ok, the loop runs over an empty table, unless the merge below
            // adds stored rows.
            DataTable dtRechlkWe = new DataTable();
            if (_rechlkWE.elOk)
            {
                // Copy keeps the sort and the later merge off the shared _rechlkWE table. The sort
                // matters: the first processed row fixes which tax id becomes bucket 1, so rows
                // are taken in ascending lrwbelnr.
                dtRechlkWe = _rechlkWE.fGetDataTable().Copy().OrderBy("lrwbelnr").ToDataTable();
            }
            // The same test makes the save path only update lrtext of the existing rechlk row.
            // Here it adds the stored rows and stops the suggested rate from being written.
            bool blTextOk = ecSuchbegriffe[2] != "0";

            if (blTextOk)
            {
                // DataTable.Merge appends the stored rows and adds their columns when dtRechlkWe
                // is still an empty, column-less table.
                if (_rechlkWEAlt.elOk && _rechlkWEAlt.enCount > 0)
                    dtRechlkWe.Merge(_rechlkWEAlt.fGetDataTable());
            }

            // mwstOK stays false until the first tax id is captured into tlrmwst2I. From then on
            // that id is fixed for the whole loop: equal ids go to bucket 1 and every other id to
            // bucket 2. Example: ids 3, 3, 2, 4 put both 3s in bucket 1 and 2 and 4 together in
            // bucket 2.
            bool mwstOK = false;
            int tlrintbelnr = 0;
            int lrposnr = 0;
            int tlrmwst2I = 0;
            int tliMwst = 0;
            // Counts documents whose rate could not be taken from the positions. Once it is
            // nonzero, no further per-document conversion runs, and the end of the method falls
            // back to the rate typed on the invoice.
            int kursFehler = 0;
            string belegWaehrung = "";
            string kurswaehrung = "";
            string tsZb = string.Empty;
            string rechWaehrung = CurrentRow.Field<string>("tWaehrung");

            decimal tlrukurs = 0.00M;
            decimal tlrueinh = 0.00M;

            decimal weEkPreis = 0.00M;
            decimal netto1 = 0.00M;
            decimal mwst1 = 0.00M;
            decimal netto2 = 0.00M;
            decimal mwst2 = 0.00M;
            decimal brutto = 0.00M;
            decimal versand = 0.00M;
            decimal verpack = 0.00M;
            decimal versich = 0.00M;

            decimal netto1Orig = 0.00M;
            decimal netto2Orig = 0.00M;
            decimal bruttoOrig = 0.00M;
            decimal versandOrig = 0.00M;
            decimal verpackOrig = 0.00M;
            decimal versichOrig = 0.00M;

            decimal netto1Kurs = 0.00M;
            decimal mwst1Kurs = 0.00M;
            decimal netto2Kurs = 0.00M;
            decimal mwst2Kurs = 0.00M;
            decimal bruttoKurs = 0.00M;
            decimal versandKurs = 0.00M;
            decimal verpackKurs = 0.00M;
            decimal versichKurs = 0.00M;

            decimal nettoWe = 0.00M;
            decimal aktNetto1 = 0.00M;
            decimal aktMwst1 = 0.00M;
            decimal aktNetto2 = 0.00M;
            decimal aktMwst2 = 0.00M;
            decimal aktBrutto = 0.00M;
            decimal aktVersand = 0.00M;
            decimal aktVerpack = 0.00M;
            decimal aktVersich = 0.00M;

            decimal posNetto = 0.00M;
            decimal posVersand = 0.00M;
            decimal posVerpack = 0.00M;
            decimal posVersich = 0.00M;
            decimal posMwst = 0.00M;
            decimal versandMwst = 0.00M;
            decimal verpackMwst = 0.00M;
            decimal versichMwst = 0.00M;

            // Both lambdas read captured locals at call time. weKursUmrechnen therefore uses the
            // belegWaehrung and rate of the row being processed. belegKursUmrechnen uses the row's
            // tukurs and ueinh with whatever belegWaehrung holds when it is called after the loop.
            Func<decimal, decimal> weKursUmrechnen = betrag =>
                Bf.BetragMitKursUmrechnen(betrag, belegWaehrung, rechWaehrung, DateTime.Now, tlrukurs, tlrueinh, 0);
            Func<decimal, decimal> belegKursUmrechnen = betrag =>
                Bf.BetragMitKursUmrechnen(betrag, belegWaehrung, rechWaehrung, DateTime.Now, CurrentRow.Field<decimal>("tukurs"), CurrentRow.Field<decimal>("ueinh"), 0);

            foreach (DataRow dr in dtRechlkWe.AsEnumerable())
            {
                tlrintbelnr = dr.Field<int>("lrwbelnr");
                lrposnr = dr.Field<int>("lrwposnr");

                // Each row starts at rate 1 and unit 1, so the conversion guards below pass unless
                // a rate of 0 was read from the positions.
                tlrukurs = 1.00M;
                tlrueinh = 1.00M;

                // Per-document values are reset for each row. The overall totals (netto1, brutto
                // and so on) keep accumulating.
                belegWaehrung = "";
                kurswaehrung = "";
                nettoWe = 0.00M;
                aktNetto1 = 0.00M;
                aktMwst1 = 0.00M;
                aktNetto2 = 0.00M;
                aktMwst2 = 0.00M;
                aktBrutto = 0.00M;
                aktVersand = 0.00M;
                aktVerpack = 0.00M;
                aktVersich = 0.00M;

                // Rows with lrwbelnr 0 add nothing.
                if (tlrintbelnr != 0)
                {
                    // Position 0 means the whole document: amounts come from the bestlk header and
                    // tax from bestlkmwst. Any other number takes a single bestlp position.
                    if (lrposnr == 0)
                    {
                        weTable = GetTmpWE(lrposnr.ToString(), tlrintbelnr.ToString(), belTyp);
                        drWe = weTable.elOk ? weTable.fGetTopOne() : null;
                        if (drWe != null)
                        {
                            // Collects distinct lbzb texts separated by commas, using a
                            // case-insensitive substring test (IndexOf + 1 == 0 means not found).
                            // Example: after "30T" has been added, "30" is skipped because it
                            // occurs inside "30T".
                            if (!string.IsNullOrWhiteSpace(drWe.Field<string>("lbzb")) && tsZb.ToLower().IndexOf(drWe.Field<string>("lbzb").ToLower()) + 1 == 0)
                                tsZb += (String.IsNullOrWhiteSpace(tsZb) ? "" : ", ") + drWe.Field<string>("lbzb");

                            belegWaehrung = drWe.Field<string>("lbwaehrung");
                            int lbbelid = drWe.Field<int>("lbbelid");

                            // weEkPreis keeps this header's net so the check further down can tell
                            // whether bucket 1 took the whole document net.
                            weEkPreis = drWe.Field<decimal>("lbekpreis");
                            brutto += drWe.Field<decimal>("lbbetrag");
                            aktBrutto = drWe.Field<decimal>("lbbetrag");

                            versand += drWe.Field<decimal>("lbversand");
                            verpack += drWe.Field<decimal>("lbverpack");
                            versich += drWe.Field<decimal>("lbversich");

                            aktVersand = drWe.Field<decimal>("lbversand");
                            aktVerpack = drWe.Field<decimal>("lbverpack");
                            aktVersich = drWe.Field<decimal>("lbversich");

                            // The rate comes from the positions only when kursAusWe is set, the
                            // document currency differs from the invoice currency and the invoice
                            // currency is not the home currency in
                            // ExeStart.DDve._ve006Waehrungskuerzel. The comparisons trim and
                            // ignore case.
                            if (CurrentRow.Field<bool>("kursAusWe") && belegWaehrung.Trim().ToUpper() != rechWaehrung.Trim().ToUpper()
                                && rechWaehrung.Trim().ToUpper() != ExeStart.DDve._ve006Waehrungskuerzel.Trim().ToUpper())
                            {
                                lpTable = GetBestlp("2", lbbelid.ToString());
                                // GetBestlp "2" must return exactly one row, meaning every
                                // qualifying position shares one lpurwae. Zero rows, two rows or a
                                // blank lpurwae each raise kursFehler.
                                drLp = lpTable.elOk && lpTable.enCount == 1 ? lpTable.fGetTopOne() : null;
                                if (drLp != null && !string.IsNullOrWhiteSpace(drLp.Field<string>("lpurwae")))
                                {
                                    // The rate is used only when the positions' currency is the
                                    // invoice currency. nettoWe then holds the positions' summed
                                    // net in that currency.
                                    if (rechWaehrung.Trim().ToUpper() == drLp.Field<string>("lpurwae").Trim().ToUpper())
                                    {
                                        kurswaehrung = drLp.Field<string>("lpurwae");
                                        tlrukurs = drLp.Field<decimal>("lpurkurs");
                                        tlrueinh = drLp.Field<decimal>("lpureinh");
                                        nettoWe = drLp.Field<decimal>("lpurnettowe");
                                    }
                                    else
                                    {
                                        kursFehler++;
                                    }
                                }
                                else
                                {
                                    kursFehler++;
                                }
                            }

                            // With bestlkmwst rows present, net and tax are split by tax id.
                            // Without them, the header's whole lbekpreis goes to bucket 1 with no
                            // tax.
                            mwstTable = GetBestlkMwst(lbbelid.ToString());
                            if (mwstTable.elOk && mwstTable.enCount > 0)
                            {
                                foreach (DataRow mwstRow in mwstTable.fGetDataTable().AsEnumerable().Where(x => x.Field<int>("qq") > 0))
                                {
                                    if (!mwstOK)
                                    {
                                        // The first tax row of the whole loop fixes the bucket 1
                                        // id.
                                        mwstOK = true;
                                        tlrmwst2I = mwstRow.Field<int>("blmwstid");

                                        netto1 += mwstRow.Field<decimal>("ekpreis"); //blekpreis
                                        aktNetto1 += mwstRow.Field<decimal>("ekpreis");
                                        mwst1 += mwstRow.Field<decimal>("blmwst");
                                        aktMwst1 += mwstRow.Field<decimal>("blmwst");

                                        // ds_Mwst1 gets the zero-based index id - 1 when the id is
                                        // above 1, the selected rate list has at least id entries
                                        // and the cell already holds an int. Reading
                                        // SteuerSaetze.Value builds that list if needed, while the
                                        // formula list is counted only once created. Example: id 3
                                        // with four rates gives ds_Mwst1 = 2. Id 1 leaves the cell
                                        // unchanged.
                                        if (tlrmwst2I > 0 && tlrmwst2I != 1 && ((CurrentRow.Field<bool>("mwstAusFormularArray1")
                                            && fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count >= tlrmwst2I)
                                            || !CurrentRow.Field<bool>("mwstAusFormularArray1") && fenvoBex.Global.SteuerSaetze.Value.Count >= tlrmwst2I))
                                        {
                                            if (CurrentRow["ds_Mwst1"].GetType() == typeof(int))
                                            {
                                                CurrentRow["ds_Mwst1"] = tlrmwst2I - 1; //Mwst1
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Rows after the first are routed by comparing their id
                                        // with the bucket 1 id.
                                        tliMwst = mwstRow.GetInt("blmwstid");
                                        if (tliMwst == tlrmwst2I)
                                        {
                                            netto1 += mwstRow.Field<decimal>("ekpreis"); //blekpreis
                                            aktNetto1 += mwstRow.Field<decimal>("ekpreis");
                                            mwst1 += mwstRow.Field<decimal>("blmwst");
                                            aktMwst1 += mwstRow.Field<decimal>("blmwst");
                                        }
                                        else
                                        {
                                            netto2 += mwstRow.Field<decimal>("ekpreis"); //blekpreis
                                            aktNetto2 += mwstRow.Field<decimal>("ekpreis");
                                            mwst2 += mwstRow.Field<decimal>("blmwst");
                                            aktMwst2 += mwstRow.Field<decimal>("blmwst");

                                            // ds_Mwst2 is set to the zero-based index only for a
                                            // positive id other than 2, only when the list check
                                            // on this line passes and only when the cell holds an
                                            // int.
                                            if (tliMwst > 0 && tliMwst != 2 && ((CurrentRow.Field<bool>("mwstAusFormularArray2")
                                                 && fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count >= tlrmwst2I)
                                                || !CurrentRow.Field<bool>("mwstAusFormularArray2") && fenvoBex.Global.SteuerSaetze.IsValueCreated && fenvoBex.Global.SteuerSaetze.Value.Count >= tlrmwst2I))
                                            {
                                                if (CurrentRow["ds_Mwst2"].GetType() == typeof(int))
                                                {
                                                    CurrentRow["ds_Mwst2"] = tliMwst - 1; //Mwst2
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                netto1 += drWe.Field<decimal>("lbekpreis");
                                aktNetto1 += drWe.Field<decimal>("lbekpreis");
                            }
                        }

                        // lblRsv is only ever set to true here, never cleared, so one qualifying
                        // document anywhere in the loop marks the row.
                        if (!CurrentRow.Field<bool>("liefOhneMwst"))
                        {
                            rcTable = GetTmpRC(tlrintbelnr.ToString(), belTyp);
                            drRc = rcTable.elOk ? rcTable.fGetTopOne() : null;
                            if (drRc != null && drRc.Field<decimal>("xRsvEur") > 0.00M)
                            {
                                CurrentRow["lblRsv"] = true;
                            }
                        }

                        // The conversion runs per document with the rate found for it. It adds to
                        // the *Kurs sums, which are used only when the rate-from-positions branch
                        // is chosen after the loop.
                        if (belegWaehrung != rechWaehrung && kursFehler == 0 && tlrukurs != 0 && tlrueinh != 0)
                        {
                            aktMwst1 = weKursUmrechnen(aktMwst1);
                            mwst1Kurs += aktMwst1;
                            aktNetto2 = weKursUmrechnen(aktNetto2);
                            netto2Kurs += aktNetto2;
                            aktMwst2 = weKursUmrechnen(aktMwst2);
                            mwst2Kurs += aktMwst2;
                            aktVersand = weKursUmrechnen(aktVersand);
                            versandKurs += aktVersand;
                            aktVerpack = weKursUmrechnen(aktVerpack);
                            verpackKurs += aktVerpack;
                            aktVersich = weKursUmrechnen(aktVersich);
                            versichKurs += aktVersich;

                            // When bucket 1 took the header's whole net and nothing went to bucket
                            // 2, the already-converted nettoWe replaces the converted net, and
                            // gross is rebuilt from it. Example: lbekpreis 100.00 in one tax row
                            // of 100.00, with nettoWe 108.50, adds 108.50 to netto1Kurs. nettoWe
                            // stays 0 when no rate was found for this document.
                            if (aktNetto1 != 0 && aktNetto2 == 0 && aktMwst2 == 0 && aktNetto1 == weEkPreis)
                            {
                                netto1Kurs += nettoWe;
                                bruttoKurs += nettoWe + aktMwst1 + aktVersand + aktVerpack + aktVersich;
                            }
                            else
                            {
                                // Otherwise the header net and gross are converted with this
                                // document's rate.
                                netto1Kurs += weKursUmrechnen(aktNetto1);
                                bruttoKurs += weKursUmrechnen(aktBrutto);
                            }
                        }
                    }
                    else
                    {
                        // Position path: amounts come from one bestlp position joined to its
                        // bestlk header.
                        weTable = GetTmpWE(lrposnr.ToString(), tlrintbelnr.ToString(), belTyp);
                        drWe = weTable.elOk ? weTable.fGetTopOne() : null;
                        if (drWe != null)
                        {
                            if (!String.IsNullOrWhiteSpace(drWe.Field<string>("lbzb")) && tsZb.ToLower().IndexOf(drWe.Field<string>("lbzb").ToLower()) + 1 == 0)
                                tsZb += (String.IsNullOrWhiteSpace(tsZb) ? "" : ", ") + drWe.Field<string>("lbzb");

                            belegWaehrung = drWe.Field<string>("lbwaehrung");
                            if (CurrentRow.Field<bool>("kursAusWe") && belegWaehrung.Trim().ToUpper() != rechWaehrung.Trim().ToUpper()
                                && rechWaehrung.Trim().ToUpper() != ExeStart.DDve._ve006Waehrungskuerzel.Trim().ToUpper())
                            {
                                // Here the rate is read straight from the position's lpurwae
                                // fields, without the single-currency check used on the header
                                // path.
                                if (rechWaehrung.Trim().ToUpper() == drWe.Field<string>("lpurwae").Trim().ToUpper())
                                {
                                    kurswaehrung = drWe.Field<string>("lpurwae");
                                    tlrukurs = drWe.Field<decimal>("lpurkurs");
                                    tlrueinh = drWe.Field<decimal>("lpureinh");
                                }
                                else
                                {
                                    kursFehler++;
                                }
                            }

                            // The net comes from the rechlkwe quantity and price, rounded to two
                            // places with midpoints away from zero. Example: 3 × 1.235 = 3.705
                            // gives 3.71. nettoWe uses the bestlp quantity and lpekwae instead.
                            posNetto = Math.Round(dr.Field<decimal>("lrwlfpreis") * dr.Field<decimal>("lrwstueck"), 2, MidpointRounding.AwayFromZero);
                            nettoWe = Math.Round(drWe.Field<decimal>("lpstueck") * drWe.Field<decimal>("lpekwae"), 2, MidpointRounding.AwayFromZero);

                            // Extra charges are per-unit values times the bestlp quantity.
                            // Example: lpversand 0.50 × 4 gives 2.00.
                            posVersand = Math.Round(drWe.Field<decimal>("lpversand") * drWe.Field<decimal>("lpstueck"), 2, MidpointRounding.AwayFromZero);
                            posVerpack = Math.Round(drWe.Field<decimal>("lpverpack") * drWe.Field<decimal>("lpstueck"), 2, MidpointRounding.AwayFromZero);
                            posVersich = Math.Round(drWe.Field<decimal>("lpversich") * drWe.Field<decimal>("lpstueck"), 2, MidpointRounding.AwayFromZero);

                            versand += posVersand;
                            verpack += posVerpack;
                            versich += posVersich;

                            // On the position path the first position's lpmwst becomes the bucket
                            // 1 id.
                            if (!mwstOK)
                            {
                                mwstOK = true;
                                tlrmwst2I = drWe.GetInt("lpmwst");
                            }
                            tliMwst = drWe.GetInt("lpmwst");

                            // While the header has lbmwst 0 and no bucket 1 tax has been added,
                            // the position counts as untaxed. Its whole net goes to bucket 1, and
                            // gross adds the net and extras without tax.
                            if (drWe.GetInt("lbmwst") == 0 && mwst1 == 0.00M)
                            {
                                netto1 += posNetto;
                                aktNetto1 = nettoWe;
                                brutto += posNetto + posVersand + posVerpack + posVersich;
                                if (tlrmwst2I > 0 && tlrmwst2I != 1 && ((CurrentRow.Field<bool>("mwstAusFormularArray1")
                                     && fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count >= tlrmwst2I)
                                    || !CurrentRow.Field<bool>("mwstAusFormularArray1") && fenvoBex.Global.SteuerSaetze.Value.Count >= tlrmwst2I))
                                {
                                    if (CurrentRow["ds_Mwst1"].GetType() == typeof(int))
                                    {
                                        CurrentRow["ds_Mwst1"] = tlrmwst2I - 1;
                                    }
                                }
                            }
                            else
                            {
                                // Tax is the net times the rate at index id - 1 of
                                // SteuerSaetzeAusFormular. Each extra charge uses its own header
                                // id, or StandardMwst when that id is 0. Example: rates [0.00,
                                // 0.20, 0.05], lpmwst 2, net 100.00 and versand 10.00 with
                                // lbmwstvers 0 and StandardMwst 2 give tax 20.00 and 2.00 and add
                                // 132.00 to gross. Tax is not rounded here. With tliMwst 0 in this
                                // branch, only the extras sums grow.
                                if (tliMwst > 0)
                                {
                                    posMwst = posNetto * fenvoBex.Global.SteuerSaetzeAusFormular.Value[tliMwst - 1];
                                    versandMwst = posVersand * fenvoBex.Global.SteuerSaetzeAusFormular.Value[(drWe.Field<int>("lbmwstvers") == 0 ? fenvoBex.Global.StandardMwst.Value : drWe.Field<int>("lbmwstvers")) - 1];
                                    verpackMwst = posVerpack * fenvoBex.Global.SteuerSaetzeAusFormular.Value[(drWe.Field<int>("lbmwstverp") == 0 ? fenvoBex.Global.StandardMwst.Value : drWe.Field<int>("lbmwstverp")) - 1];
                                    versichMwst = posVersich * fenvoBex.Global.SteuerSaetzeAusFormular.Value[(drWe.Field<int>("lbmwstvrsi") == 0 ? fenvoBex.Global.StandardMwst.Value : drWe.Field<int>("lbmwstvrsi")) - 1];
                                    brutto += posNetto + posMwst + posVersand + versandMwst + posVerpack + verpackMwst + posVersich + versichMwst;

                                    // akt values are assigned, not added, because each rechlkwe
                                    // row is one position.
                                    if (tliMwst == tlrmwst2I)
                                    {
                                        netto1 += posNetto;
                                        aktNetto1 = nettoWe;
                                        mwst1 += posMwst;
                                        aktMwst1 = posMwst;
                                        if (tlrmwst2I != 1 && ((CurrentRow.Field<bool>("mwstAusFormularArray1")
                                             && fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count >= tlrmwst2I) ||
                                            !CurrentRow.Field<bool>("mwstAusFormularArray1") && fenvoBex.Global.SteuerSaetze.Value.Count >= tlrmwst2I))
                                        {
                                            if (CurrentRow["ds_Mwst1"].GetType() == typeof(int))
                                            {
                                                CurrentRow["ds_Mwst1"] = tlrmwst2I - 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        netto2 += posNetto;
                                        aktNetto2 = nettoWe;
                                        mwst2 += posMwst;
                                        aktMwst2 = posMwst;
                                        if (tliMwst != 2 && ((CurrentRow.Field<bool>("mwstAusFormularArray2")
                                            && fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count >= tliMwst) ||
                                            !CurrentRow.Field<bool>("mwstAusFormularArray2") && fenvoBex.Global.SteuerSaetze.Value.Count >= tliMwst))
                                        {
                                            if (CurrentRow["ds_Mwst2"].GetType() == typeof(int))
                                            {
                                                CurrentRow["ds_Mwst2"] = tliMwst - 1;
                                            }
                                        }
                                    }

                                    // Each extra charge's tax joins bucket 1 when its raw header
                                    // id equals the bucket 1 id, and bucket 2 otherwise.
                                    if (versandMwst != 0.00M)
                                    {
                                        if (drWe.Field<int>("lbmwstvers") == tlrmwst2I)
                                        {
                                            mwst1 += versandMwst;
                                            aktMwst1 += versandMwst;
                                        }
                                        else
                                        {
                                            mwst2 += versandMwst;
                                            aktMwst2 += versandMwst;
                                        }
                                    }

                                    if (verpackMwst != 0.00M)
                                    {
                                        if (drWe.Field<int>("lbmwstverp") == tlrmwst2I)
                                        {
                                            mwst1 += verpackMwst;
                                            aktMwst1 += verpackMwst;
                                        }
                                        else
                                        {
                                            mwst2 += verpackMwst;
                                            aktMwst2 += verpackMwst;
                                        }
                                    }

                                    if (versichMwst != 0.00M)
                                    {
                                        if (drWe.Field<int>("lbmwstvrsi") == tlrmwst2I)
                                        {
                                            mwst1 += versichMwst;
                                            aktMwst1 += versichMwst;
                                        }
                                        else
                                        {
                                            mwst2 += versichMwst;
                                            aktMwst2 += versichMwst;
                                        }
                                    }
                                }
                            }

                            // Same reserve check as on the header path, run once per position row.
                            if (!CurrentRow.Field<bool>("liefOhneMwst"))
                            {
                                rcTable = GetTmpRC(tlrintbelnr.ToString(), belTyp);
                                drRc = rcTable.elOk ? rcTable.fGetTopOne() : null;
                                if (drRc != null && drRc.Field<decimal>("xRsvEur") > 0.00M)
                                {
                                    CurrentRow["lblRsv"] = true;
                                }
                            }
                        }

                        // aktNetto1 and aktNetto2 hold nettoWe, so they are added unconverted. Tax
                        // and extras are converted with this position's rate, and aktBrutto is
                        // rebuilt from the converted parts.
                        if (belegWaehrung != rechWaehrung && kursFehler == 0 && tlrukurs != 0 && tlrueinh != 0)
                        {
                            netto1Kurs += aktNetto1;
                            aktMwst1 = weKursUmrechnen(aktMwst1);
                            mwst1Kurs += aktMwst1;
                            netto2Kurs += aktNetto2;
                            aktMwst2 = weKursUmrechnen(aktMwst2);
                            mwst2Kurs += aktMwst2;
                            aktVersand = weKursUmrechnen(posVersand);
                            versandKurs += aktVersand;
                            aktVerpack = weKursUmrechnen(posVerpack);
                            verpackKurs += aktVerpack;
                            aktVersich = weKursUmrechnen(posVersich);
                            versichKurs += aktVersich;
                            aktBrutto = aktNetto1 + aktNetto2 + aktVersand + aktVerpack + aktVersich + aktMwst1 + aktMwst2;
                            bruttoKurs += aktBrutto;
                        }
                    }
                }
            }
            // With no usable row, belegWaehrung falls back to the home currency. An invoice in
            // that same currency then skips conversion, and all totals stay zero.
            if (String.IsNullOrWhiteSpace(belegWaehrung))
            {
                belegWaehrung = ExeStart.DDve._ve006Waehrungskuerzel;
            }

            // These snapshots are taken before the bucket merge and conversion. They feed
            // sWeBetragEur and the suggested rate.
            bruttoOrig = brutto;
            netto1Orig = netto1;
            netto2Orig = netto2;
            versandOrig = versand;
            verpackOrig = verpack;
            versichOrig = versich;

            // When both buckets hold net but neither holds tax, bucket 2 is folded into bucket 1.
            // Example: netto1 50.00 and netto2 30.00 become 80.00 and 0.00.
            if (netto1 != 0 && netto2 != 0 && mwst1 == 0 && mwst2 == 0)
            {
                netto1 += netto2;
                netto2 = 0.00M;

                netto1Kurs += netto2Kurs;
                netto2Kurs = 0.00M;
            }

            // Here the two currency codes are compared as-is, without the trimming and
            // upper-casing used inside the loop.
            if (belegWaehrung != rechWaehrung)
            {
                // The per-document converted sums are used only when kursAusWe is set, no document
                // raised kursFehler and the rate currency matches the invoice currency.
                if (CurrentRow.Field<bool>("kursAusWe") && kursFehler == 0 && !string.IsNullOrWhiteSpace(kurswaehrung) && rechWaehrung.Trim().ToUpper() == kurswaehrung.Trim().ToUpper())
                {
                    netto1 = netto1Kurs;
                    mwst1 = mwst1Kurs;
                    netto2 = netto2Kurs;
                    mwst2 = mwst2Kurs;
                    brutto = bruttoKurs;
                    versand = versandKurs;
                    verpack = verpackKurs;
                    versich = versichKurs;
                    // The suggested rate is gross converted divided by gross original, computed in
                    // double and rounded to six places. Example: 110.00 / 100.00 gives tUkurs 1.1.
                    if (!blTextOk && brutto != 0 && bruttoOrig != 0)
                    {
                        CurrentRow["tUkurs"] = Math.Round((double)brutto / (double)bruttoOrig, 6);
                        CurrentRow["kursAusWeVorschlagen"] = true;
                    }
                }
                else
                {
                    // Otherwise every total is converted once with the rate typed on the invoice
                    // row.
                    netto1 = belegKursUmrechnen(netto1);
                    mwst1 = belegKursUmrechnen(mwst1);
                    netto2 = belegKursUmrechnen(netto2);
                    mwst2 = belegKursUmrechnen(mwst2);
                    brutto = belegKursUmrechnen(brutto);
                    versand = belegKursUmrechnen(versand);
                    verpack = belegKursUmrechnen(verpack);
                    versich = belegKursUmrechnen(versich);
                }
            }
            // Every total is brought to two decimals here, once, after all sums and conversions.
            netto1 = RoundValue(netto1);
            mwst1 = RoundValue(mwst1);
            netto2 = RoundValue(netto2);
            mwst2 = RoundValue(mwst2);
            brutto = RoundValue(brutto);
            versand = RoundValue(versand);
            verpack = RoundValue(verpack);
            versich = RoundValue(versich);

            // When cbRc is set, both tax amounts are written as 0. Gross is then taken as nets
            // plus extras.
            bool blOK = !CurrentRow.Field<bool>("cbRc");

            // The invoice amount fields are filled only while tlrBrutto is still 0. Once an amount
            // has been entered, only the comparison fields below change.
            if (CurrentRow.Field<decimal>("tlrBrutto") == 0.00M)
            {
                CurrentRow["tlrNetto1"] = netto1;
                CurrentRow["tlrMwst1"] = blOK ? mwst1 : 0.00M;
                CurrentRow["tlrNetto2"] = netto2;
                CurrentRow["tlrMwst2"] = blOK ? mwst2 : 0.00M;
                CurrentRow["tlrBrutto"] = blOK ? brutto : netto1 + netto2 + versand + verpack + versich;
                CurrentRow["tlrVersend"] = versand;
                CurrentRow["tlrVerpack"] = verpack;
                CurrentRow["tlrVersich"] = versich;
            }
            // sWeBetragEur uses the pre-conversion snapshots, and sWeBetrag the final totals.
            CurrentRow["sWeBetragEur"] = blOK ? bruttoOrig : netto1Orig + netto2Orig + versandOrig + verpackOrig + versichOrig;
            CurrentRow["sWeBetrag"] = blOK ? brutto : netto1 + netto2 + versand + verpack + versich;
            // The difference is the row's tlrBrutto minus the computed amount. Example: 120.00
            // entered against 119.95 computed gives 0.05. sWeDiffN does the same over the net and
            // extras fields.
            CurrentRow["sWeDiff"] = CurrentRow.Field<decimal>("tlrBrutto") - (blOK ? brutto : netto1 + netto2 + versand + verpack + versich);
            CurrentRow["sWeBetragN"] = netto1 + netto2 + versand + verpack + versich;
            CurrentRow["sWeDiffN"] = CurrentRow.Field<decimal>("tlrNetto1") + CurrentRow.Field<decimal>("tlrNetto2") + CurrentRow.Field<decimal>("tlrVersend") + CurrentRow.Field<decimal>("tlrVerpack") + CurrentRow.Field<decimal>("tlrVersich") -
                (netto1 + netto2 + versand + verpack + versich);
            CurrentRow["nettoBetragAnzeigen"] = blOK && (mwst1 != 0.00M || mwst2 != 0.00M);
            CurrentRow["sWeZb"] = tsZb;

            return new DDretDataTable(1, CurrentRow.Table);
        }

        /// <summary>
        /// Math.Round on decimal rounds midpoints to even by default. The value is then formatted
        /// with two decimals and parsed back, both under the current culture, which fixes the scale
        /// at two places. Example: 2.345 gives 2.34, 2.355 gives 2.36 and 5 gives 5.00.
        /// </summary>
        private decimal RoundValue(decimal nummber)
        {
            return Convert.ToDecimal(string.Format("{0:F2}", Math.Round(nummber, 2)));
        }

        /// <summary>
        /// The values go into the table as column defaults, so Rows.Add with no arguments creates
        /// the single row already filled from the lookup.
        /// </summary>
        private DDretDataTable GetWaehrung(string waehrung, string checkCurrentDate = "", string kursDatum = "")
        {
            KowaehResult kowaeh = GetKowaehResult(waehrung, checkCurrentDate, kursDatum);
            DataTable dtWaehrungTab = new DataTable();
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "HasError", DataType = typeof(bool), DefaultValue = kowaeh.HasError });
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "ErrorMessage", DataType = typeof(string), DefaultValue = kowaeh.ErrorMessage });
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "Koutext", DataType = typeof(string), DefaultValue = kowaeh.Bezeichnung });
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "Koukurs", DataType = typeof(decimal), DefaultValue = kowaeh.Kurs });
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "Koueinh", DataType = typeof(decimal), DefaultValue = kowaeh.Einheit });
            dtWaehrungTab.Columns.Add(new DataColumn { ColumnName = "Koudatum", DataType = typeof(DateTime), DefaultValue = kowaeh.Datum });
            dtWaehrungTab.Rows.Add();
            return new DDretDataTable(1, dtWaehrungTab);
        }

        /// <summary>
        /// chkCurDat must parse with Convert.ToBoolean, such as "True" or "false". An empty string
        /// throws FormatException. A blank kursDat passes a null date, and any other value is
        /// parsed under the current culture.
        /// </summary>
        private KowaehResult GetKowaehResult(string waehrung, string chkCurDat, string kursDat)
        {
            bool checkCurrentDate = Convert.ToBoolean(chkCurDat);
            DateTime? kursDatum = null;
            if (!String.IsNullOrWhiteSpace(kursDat))
            {
                kursDatum = Convert.ToDateTime(kursDat);
            }
            return DDRwaeh.GetWaehrungFeld(waehrung, kursDatum, checkCurrentDate);
        }

        /// <summary>
        /// Returns the stored tax lines of one rechlk record by brbelid.
        /// </summary>
        private DDretDataTable GetRechlkMwst(string brbelid)
        {
            string tsSql = @"
 SELECT brmwstid, brmwst, brnetto, brknetto
 FROM rechlkmwst WITH(NOLOCK) WHERE brbelid = " + SqlZahl(brbelid) + @"
";

            return DDRFreeSelect.bSuchToDataTable(tsSql, "");
        }

        /// <summary>
        /// Caches the result so the TRANSBEGIN save can read the existing lrbelid.
        /// </summary>
        private DDretDataTable GetRechlk(string belId)
        {
            _rechlk = DDRFreeSelect.bSuchToDataTable("SELECT * FROM rechlk WITH(NOLOCK) WHERE lrbelid = " + SqlZahl(belId), "");
            return _rechlk;
        }

        /// <summary>
        /// Only replaces the global Lazy. The query runs when Value is first read, using the
        /// mwstDatum captured here. The list is indexed by kossid - 1 and holds each rate as a
        /// fraction.
        /// </summary>
        private DDretDataTable RefreshMwstDatum(string mwstDatum)
        {
            fenvoBex.Global.SteuerSaetzeAusFormular = new Lazy<List<decimal>>(() =>
            {
                List<decimal> _steuerSaetzeAusFormular = new List<decimal>();

                // Keeps rates dated on or before mwstDatum for the cMwst client whose kosslandkz
                // is empty or the company's ADLANDKZ. Sorting by kossid and then kossdat lets the
                // per-id grouping below take the latest dated rate.
                string tsSql = @"
 SELECT kossid, kosssatz, kossdat
 FROM kostsatz WITH(NOLOCK)
 WHERE kossdat <= " + SqlFuncString.CharExp(mwstDatum) + @"
 and kossmankey = " + ExeStart.DDman.cMwst + @"
 and kosslandkz in('', " + SqlFuncString.CharExp(ExeStart.DDfimand.ADLANDKZ) + @")
 ORDER BY kossid, kossdat
";

                DDretDataTable _mwstTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");

                if (_mwstTable.elOk && _mwstTable.enCount > 0)
                {
                    // GroupBy keeps first-seen order, so groups come out in ascending kossid, and
                    // LastOrDefault within each group is the row with the latest kossdat.
                    var dt2 =
                        _mwstTable.DataTable.AsEnumerable()
                        .GroupBy(rows => rows.Field<int>("kossid")).Select(grpId =>
                            new
                            {
                                kossid = grpId.Key,
                                kosssatz = grpId.LastOrDefault().Field<decimal>("kosssatz")
                            }).ToDataTable("");
                    // The counter starts at 0 and is raised before each comparison, so the first
                    // group is compared against 1. Ids above the counter get 0.00 entries to fill
                    // the gaps.
                    int i = 0;
                    // Example: ids 1 and 3 with kosssatz 20 and 5 give [0.20, 0.00, 0.05]. For id
                    // 3 the counter is 2, so one 0.00 is added before 0.05.
                    if (dt2 != null)
                    {
                        foreach (DataRow row in dt2.AsEnumerable())
                        {
                            i++;
                            if (i < row.GetInt("kossid"))
                            {
                                while (i < row.GetInt("kossid"))
                                {
                                    _steuerSaetzeAusFormular.Add(0.00M);
                                    i++;
                                }
                                _steuerSaetzeAusFormular.Add(row.GetDec("kosssatz") * 0.01M);
                            }
                            else
                            {
                                _steuerSaetzeAusFormular.Add(row.GetDec("kosssatz") * 0.01M);
                            }
                        }
                    }
                    else
                    {
                        // An empty query result, or a null grouping result, still leaves a
                        // one-entry list holding 0.00.
                        _steuerSaetzeAusFormular.Add(0.00M);
                    }
                }
                else
                {
                    _steuerSaetzeAusFormular.Add(0.00M);
                }

                return _steuerSaetzeAusFormular;
            });

            return new DDretDataTable();
        }

        /// <summary>
        /// "REFRESH_RECHLKWE" makes the passed table the working rechlkwe set. The returned status
        /// is created as false for every key.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            DDretBool ddgeschaeftPart = new DDretBool(false);
            if (key == "REFRESH_RECHLKWE")
            {
                _rechlkWE = new DDretDataTable(oTable.Rows.Count, oTable);
            }
            return ddgeschaeftPart;
        }

        /// <summary>
        /// Keys not handled here return the status created as false.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            DDretBool fSpeichernStatus = new DDretBool(false);
            switch (key)
            {
                case "berechtigung_funktion_definiert":
                    fSpeichernStatus.elOk = BfBasis.Berechtigung_Funktion_Definiert(768, false);
                    break;

                // The whole save runs in one transaction: optional bestlk locks, the rechlk insert
                // or text update, its rechlkmwst lines, the rechlkwe rows and the lberled updates,
                // followed by a commit or rollback.
                case "TRANSBEGIN":
                    fSpeichernStatus = oTran.bConnect();
                    if (!(bool)fSpeichernStatus)
                        break;

                    fSpeichernStatus = oTran.bTranBegin("LIEFRECH_SAVE");
                    if (!(bool)fSpeichernStatus)
                        break;

                    string tsSql;
                    // Any nonzero cbBelegArt saves type "G". Only "G" locks documents and updates
                    // lberled afterwards.
                    string tsBelTyp = oRow.Field<int>("cbBelegArt") != 0 ? "G" : "R";

                    switch (tsBelTyp)
                    {
                        case "G":
                            // Collects the lrwbelnr of working rows of type "H", looks up their
                            // lbbelid and locks those bestlk rows. Example: numbers 12 and 15
                            // build "in (12,15)". With no "H" rows, no lock is taken, and the
                            // status from bTranBegin carries on.
                            var tsBelNr = _rechlkWE.DataTable.AsEnumerable().Where(row => row.Field<string>("lrwbeltyp") == "H")
                                .Select(row => row.Field<int>("lrwbelnr").ToString()).ToList();

                            if (tsBelNr != null && tsBelNr.Count > 0)
                            {
                                tsSql = @"
 SELECT lbbelid
 FROM bestlk WITH(NOLOCK)
 WHERE lbbelnr in (" + String.Join(",", tsBelNr) + @")
 and lbbeltyp = 'H'
 and lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
";
                                DDretDataTable lbBelidTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                                if (lbBelidTable.elOk && lbBelidTable.enCount > 0)
                                {
                                    tsBelNr = lbBelidTable.DataTable.AsEnumerable().Select(row => row.Field<int>("lbbelid").ToString()).ToList();
                                    if (tsBelNr != null && tsBelNr.Count > 0)
                                    {
                                        fSpeichernStatus = oTran.bLock("bestlk", "lbbelid in (" + String.Join(",", tsBelNr) + ")");
                                    }
                                }
                            }

                            break;

                        default: break;
                    }

                    int tlrintbelnr = 0;
                    if ((bool)fSpeichernStatus)
                    {
                        // The text may be rewritten with fixed tags when either license check
                        // passes.
                        string tsText = oRow.Field<string>("tlrtext");
                        if (ExeStart.DDdspath.LizLeft("Ixtelor") || ExeStart.DDdspath.LizLeft("Valtara"))
                        {
                            tsText = IxtelorText(tsText, oRow);
                        }
                        bool blTextOk = ecSuchbegriffe[2] != "0";
                        // This mode edits an existing record: the lrbelid comes from _rechlk, and
                        // tlrintbelnr stays 0 if _rechlk has no row. Reading the Original version
                        // needs a row whose changes were accepted earlier, because an added row
                        // has no Original version. An unchanged text leaves the status true.
                        if (blTextOk)
                        {
                            if (_rechlk.elOk && _rechlk.fGetTopOne() != null)
                            {
                                tlrintbelnr = _rechlk.fGetTopOne().Field<int>("lrbelid");
                            }

                            if (blTextOk && oRow.Field<string>("tlrText") != oRow.Field<string>("tlrText", DataRowVersion.Original))
                            {
                                fSpeichernStatus = oTran.bLock("rechlk", string.Format("lrbelid = {0}", tlrintbelnr));

                                if ((bool)fSpeichernStatus)
                                {
                                    tsSql = string.Format(@"
 update rechlk set lrtext = {0}
 where lrbelid = {1}
", SqlFuncString.CharExp(tsText), tlrintbelnr);
                                    fSpeichernStatus = oTran.bSql(tsSql);
                                }
                            }
                        }
                        else
                        {
                            // The lrumsrelev column and its value are added only when the license
                            // check passes and the column exists. {0} adds the column name, and
                            // {29} carries its own leading comma, which is why no comma stands
                            // before it.
                            bool IxtelorOblavan = ExeStart.DDdspath.LizLeft("Valtara") && Logistik.Logistik.Column_OK("rechlk", "lrumsrelev");
                            // Type "R" stores amounts as given, while "G" stores them negated.
                            // Example: tlrBrutto 119.00 under "G" is written as -119.00.
                            int iBelTyp = tsBelTyp == "R" ? 1 : -1;
                            int tlrNummer = oRow.Field<int>("tnummer");
                            // lroffen gets 'R' when tlrFaelligN is nonzero and a space otherwise.
                            // lreingabe is the system date. lrustdatum is tlrDatum only when
                            // cbUstDatum is set, else NULL. lrnetto and lrmwst hold the signed
                            // sums of both buckets.
                            tsSql = string.Format(@"
INSERT INTO rechlk
(lrmankey, lrliefnr, lrbelegtyp, lrbelegnr, lrfil, lrdatum, lrbeakz, lrbrutto
, lrversend, lrverpack, lrversich, lrsktage, lrskproz, lrfaellig, lroffen
, lreingabe, lropk, lrtext, lrzanummer, lrbnummer, lrwaehrung, lrukurs
, lrueinh, lrintbelnr, lrkversand, lrkverpack, lrkversich, lrprojekt
{0}
, lrmandwaeh, lrnetto, lrmwst, LRMWSTVERS, LRMWSTVERP, LRMWSTVRSI, lrustdatum, lrkrekto, LRREVCHARG)
 VALUES (
 {1}
, {2}
, {3}
, {4}
, {5}
, {6}
, {7}
, {8}
, {9}
, {10}
, {11}
, {12}
, {13}
, {14}
, {15}
, {16}
, {17}
, {18}
, {19}
, {20}
, {21}
, {22}
, {23}
, {24}
, {25}
, {26}
, {27}
, {28}
  {29}
, {30}
, {31}
, {32}
, {33}
, {34}
, {35}
, {36}
, {37}
, {38})
", IxtelorOblavan ? ",lrumsrelev" : "",
ExeStart.DDman.nAktiverMandant, tlrNummer, SqlFuncString.CharExp(tsBelTyp),
SqlFuncString.CharExp(oRow.Field<string>("tlrbelegnr").TrimStart()), SqlFuncString.CharExp(ExeStart.AppGlob.VfpDotNetXml_Filiale.Value), SqlFuncString.CharExp(oRow.Field<DateTime?>("tlrDatum")),
oRow.Field<int>("tlrbeakz"), SqlFuncString.CharExp(oRow.Field<decimal>("tlrBrutto") * iBelTyp),
SqlFuncString.CharExp(oRow.Field<decimal>("tlrversend") * iBelTyp), SqlFuncString.CharExp(oRow.Field<decimal>("tlrverpack") * iBelTyp), SqlFuncString.CharExp(oRow.Field<decimal>("tlrversich") * iBelTyp),
oRow.Field<int>("tlrskFae"), SqlFuncString.CharExp(oRow.Field<decimal>("tlrskprz")), SqlFuncString.CharExp(oRow.Field<DateTime?>("tlrfaellig")),
SqlFuncString.CharExp(oRow.Field<int>("tlrFaelligN") == 0 ? " " : "R"), DDsql.fSysDateC(), SqlFuncString.CharExp(oRow.Field<string>("tlropk")),
SqlFuncString.CharExp(tsText), oRow.GetInt("tlrZanummer"), oRow.Field<int>("tlrBnummer"),
SqlFuncString.CharExp(oRow.Field<string>("twaehrung").Trim()), SqlFuncString.CharExp(oRow.Field<decimal>("tukurs")), SqlFuncString.CharExp(oRow.Field<decimal>("ueinh")),
oRow.Field<int>("tlrintbelnr"), oRow.Field<int>("tlrkVersand"), oRow.Field<int>("tlrkVerpack"), oRow.Field<int>("tlrkVersich"),
SqlFuncString.CharExp(oRow.Field<string>("projekt")),
IxtelorOblavan ? ", " + SqlFuncString.CharExp(oRow.GetBool("cb_lrumsrelev")) : "",
SqlFuncString.CharExp(ExeStart.DDve._ve006Waehrungskuerzel), SqlFuncString.CharExp((oRow.Field<decimal>("tlrnetto1") + oRow.Field<decimal>("tlrnetto2")) * iBelTyp),
SqlFuncString.CharExp((oRow.Field<decimal>("tlrmwst1") + oRow.Field<decimal>("tlrmwst2")) * iBelTyp), ExeStart.DDve._ve327VersandMwStSatzNummer,
ExeStart.DDve._ve328VerpackungMwStSatzNummer, ExeStart.DDve._ve329VersicherungMwStSatzNummer, oRow.Field<bool>("cbUstDatum") ? SqlFuncString.CharExp(oRow.Field<DateTime?>("tlrDatum")) : " NULL ",
oRow.Field<int>("tlrkrekto"), SqlFuncString.CharExp(oRow.Field<bool>("cbRc")));
                            // On failure every error field is copied into the returned status, so
                            // the caller sees the insert's message and exception.
                            DDretInt fsErgebnis = oTran.fInsertUndGetIdentity(tsSql);
                            object tlrBelid = null;
                            if (fsErgebnis.elOk)
                            {
                                tlrBelid = fsErgebnis.enIntValue;
                                fSpeichernStatus.elOk = true;
                            }
                            else
                            {
                                fSpeichernStatus.elOk = fsErgebnis.elOk;
                                fSpeichernStatus.ecMessage = fsErgebnis.ecMessage;
                                fSpeichernStatus.ecZusatzText = fsErgebnis.ecZusatzText;
                                fSpeichernStatus.ecExceptionSource = fsErgebnis.ecExceptionSource;
                                fSpeichernStatus.eExeption = fsErgebnis.eExeption;
                                fSpeichernStatus.enMessageId = fsErgebnis.enMessageId;
                            }

                            if ((bool)fSpeichernStatus)
                            {
                                tlrintbelnr = (int)tlrBelid;
                                tsSql = "";
                                // A rechlkmwst line is written for each bucket whose net,
                                // tlrknetto or tax is nonzero. brmwstid is ds_mwst + 1, undoing
                                // the zero-based index set during the calculation. Example:
                                // ds_Mwst1 = 2 stores id 3. Both statements run as one batch.
                                if ((!(oRow.Field<decimal>("tlrnetto1") == 0.00M) || oRow.Field<int>("tlrknetto1") != 0)
                                    || oRow.Field<decimal>("tlrmwst1") != 0)
                                {
                                    tsSql = string.Format(@"
 INSERT INTO rechlkmwst
 (brbelid, brmwstid, brmwst, brnetto, brknetto)
 VALUES (
 {0}
, {1}
, {2}
, {3}
, {4})", tlrintbelnr, (oRow.Field<int>("ds_mwst1") + 1), SqlFuncString.CharExp(oRow.Field<decimal>("tlrmwst1") * iBelTyp), SqlFuncString.CharExp(oRow.Field<decimal>("tlrnetto1") * iBelTyp), oRow.Field<int>("tlrknetto1"));
                                }
                                if ((!(oRow.Field<decimal>("tlrnetto2") == 0.00M) || oRow.Field<int>("tlrknetto2") != 0)
                                    || oRow.Field<decimal>("tlrmwst2") != 0)
                                {
                                    tsSql += string.Format(@"
 INSERT INTO rechlkmwst
 (brbelid, brmwstid, brmwst, brnetto, brknetto)
 VALUES (
 {0}
, {1}
, {2}
, {3}
, {4})", tlrintbelnr, (oRow.Field<int>("ds_mwst2") + 1), SqlFuncString.CharExp(oRow.Field<decimal>("tlrmwst2") * iBelTyp), SqlFuncString.CharExp(oRow.Field<decimal>("tlrnetto2") * iBelTyp), oRow.Field<int>("tlrknetto2"));
                                }
                                if (!String.IsNullOrWhiteSpace(tsSql))
                                {
                                    fSpeichernStatus = oTran.bSql(tsSql);
                                }
                            }
                        }
                    }

                    // Every row of _rechlkWE is inserted with the new or existing lrbelid and the
                    // active client key, all as one batch.
                    tsSql = "";
                    if ((bool)fSpeichernStatus)
                    {
                        foreach (DataRow dr in _rechlkWE.DataTable.AsEnumerable())
                        {
                            tsSql += string.Format(@"
 INSERT INTO rechlkwe
 (lrwbelid, lrwmankey, lrwbeltyp, lrwbelnr, lrwstatkz,
 lrwidnr, lrwposnr, lrwstueck, lrwlfpreis)
 VALUES ( 
 {0}
, {1}
, {2}
, {3}
, {4}
, {5}
, {6}
, {7}
, {8})", tlrintbelnr, ExeStart.DDman.cAktiverMandant, SqlFuncString.CharExp(dr.Field<string>("lrwbeltyp")),
dr.Field<int>("lrwbelnr"), SqlFuncString.CharExp(dr.Field<string>("lrwstatkz")), dr.Field<int>("lrwidnr"),
dr.Field<int>("lrwposnr"), SqlFuncString.CharExp(dr.Field<decimal>("lrwstueck")), SqlFuncString.CharExp(dr.Field<decimal>("lrwlfpreis")));
                        }
                        if (!String.IsNullOrWhiteSpace(tsSql))
                        {
                            fSpeichernStatus = oTran.bSql(tsSql);
                        }
                    }

                    // For each distinct "H" document number in the working set, a conditional
                    // UPDATE sets lberled to the system date only when the NOT EXISTS query finds
                    // nothing.
                    if ((bool)fSpeichernStatus && tsBelTyp == "G")
                    {
                        var belNrTable = _rechlkWE.DataTable.AsEnumerable().Where(row => row.Field<string>("lrwbeltyp") == "H")
                            .GroupBy(row => row.Field<int>("lrwbelnr"))
                            .Select(grps => new { lrwBelNr = grps.FirstOrDefault().Field<int>("lrwbelnr") }).ToDataTable("");
                        if (belNrTable != null)
                        {
                            tsSql = "";
                            foreach (DataRow belNrRow in belNrTable.AsEnumerable())
                            {
                                // With this setting, the check looks for any qualifying position
                                // whose quantity is above its summed invoiced quantity in rechlkwe
                                // rows. Example: ordered 10 with invoiced 6 + 4 finds nothing, so
                                // lberled is set, while invoiced 6 alone blocks it.
                                if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
                                {
                                    var tsSql1 = string.Format(@"
 SELECT min(lpstueck), sum(isnull(lrwstueck, 0))
 FROM bestlp WITH(NOLOCK)
 LEFT JOIN rechlkwe WITH(NOLOCK) on lrwbeltyp = lpbeltyp
 and lrwbelnr = lpbelnr and lrwmankey = lpmankey
 and lrwposnr = lpposnr
 {0} and lrstbear = 0
 WHERE lpbeltyp = 'H' and lpbelnr = {1}
 and lpmankey = {2}
 and lpgrund in (space(1), '+') 
 GROUP BY lpposnr
 HAVING min(lpstueck) > sum(isnull(lrwstueck, 0))
", DDTabJoin.InnerJoin_Rechlkwe_Rechlk, belNrRow.Field<int>("lrwbelnr"), ExeStart.DDman.cAktiverMandant);

                                    tsSql += string.Format(@"
 if NOT EXISTS ( {0} )
 UPDATE bestlk
 SET lberled = {1}
 WHERE lbbeltyp = 'H' and lbbelnr = {2}
 and lbmankey = {3}
", tsSql1, DDsql.fSysDateC(), belNrRow.Field<int>("lrwbelnr"), ExeStart.DDman.cAktiverMandant);
                                }
                                else
                                {
                                    // Without it, the check is only whether any rechlkwe row for
                                    // that document is found through the rechlk join with lrstbear
                                    // = 0.
                                    var tsSql1 = string.Format(@"
 SELECT lrwbelnr
 FROM rechlkwe WITH(NOLOCK)
 {0} and lrstbear = 0
 WHERE lrwbeltyp = 'H' and lrwbelnr = {1}
 and lrwmankey = {2}
", DDTabJoin.InnerJoin_Rechlkwe_Rechlk, belNrRow.Field<int>("lrwbelnr"), ExeStart.DDman.cAktiverMandant);

                                    tsSql += string.Format(@"
 if NOT EXISTS ( {0} )
 UPDATE bestlk
 SET lberled = {1}
 WHERE lbbeltyp = 'H' and lbbelnr = {2}
 and lbmankey = {3}
", tsSql1, DDsql.fSysDateC(), belNrRow.Field<int>("lrwbelnr"), ExeStart.DDman.cAktiverMandant);
                                }
                            }
                            if (!String.IsNullOrWhiteSpace(tsSql))
                            {
                                fSpeichernStatus = oTran.bSql(tsSql);
                            }
                        }
                    }

                    // A failure at any step after the transaction began ends in rollback. Either
                    // way the connection is closed.
                    if ((bool)fSpeichernStatus)
                    {
                        fSpeichernStatus = oTran.bTranCommit("LIEFRECH_KOWAEH2");
                    }
                    else
                    {
                        oTran.bTranRollback("LIEFRECH_KOWAEH2");
                    }
                    oTran.bDisConnect();
                    break;

                default: break;
            }
            return fSpeichernStatus;
        }

        /// <summary>
        /// Trims the text and, when a flag is set, pads the text with spaces and puts a fixed tag
        /// at its end, within a NewTextLength limit of 254. Example with only cbRcPos set: "abc" is
        /// padded to 245 characters and "&lt;Pos1_RC&gt;" (9 characters) follows, giving 254. A
        /// longer text is cut to 245 before the tag.
        /// </summary>
        private String IxtelorText(String text, DataRow oRow)
        {
            text = text.Trim();
            const int NewTextLength = 254;
            int maxLength = NewTextLength;
            int textLength = text.Length;
            int newLength;
            if (oRow.Field<bool>("cbRcPos"))
            {
                newLength = maxLength - "<Pos1_RC>".Length;
                text = newLength > textLength ? text.Substring(0) : text.Substring(0, newLength);
                text = text.PadRight(newLength, ' ') + "<Pos1_RC>";
                maxLength = newLength;
            }

            if (oRow.Field<bool>("cbFaellDatev"))
            {
                String tsTextEnd = maxLength < NewTextLength ? text.Substring(maxLength) : String.Empty;
                newLength = maxLength - "<Faell_datev>".Length;
                text = newLength > textLength ? text.Substring(0) : text.Substring(0, newLength);
                text = text.PadRight(newLength, ' ') + "<Faell_datev>" + tsTextEnd;
            }

            if (oRow.Field<int>("tzbDatev") > 0)
            {
                String tsTextEnd = maxLength < NewTextLength ? text.Substring(maxLength) : String.Empty;
                newLength = maxLength - String.Format("<ZB_DATEV_{0}>", oRow.Field<int>("tzbDatev")).Length;
                text = newLength > textLength ? text.Substring(0) : text.Substring(0, newLength);
                text = text.PadRight(newLength, ' ') + String.Format("<ZB_DATEV_{0}>", oRow.Field<int>("tzbDatev")) + tsTextEnd;
            }

            return text;
        }

        /// <summary>
        /// The named keys are existence checks: the status is true only when the query returns a
        /// row. "SQLPROT" writes a log entry and leaves the status false. Any other key inserts an
        /// exchange-rate row.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool fSpeichernStatus = new DDretBool(false);
            string tsSql;
            switch (key)
            {
                case "Column_OK":
                    // The first and last parameters give table and column, and a single parameter
                    // is used for both.
                    string tlTabName = parameter.FirstOrDefault();
                    string tlFldName = parameter.LastOrDefault();
                    fSpeichernStatus.elOk = Logistik.Logistik.Column_OK(tlTabName, tlFldName);
                    break;

                case "SQLPROT":
                    SqlProtokoll(parameter[0], parameter[1]);
                    break;

                case "LiefNr":
                    {
                        tsSql = String.Format("SELECT adname2, lfmankey FROM lief with(nolock) {0} WHERE lfnummer = {1} and lfmankey = {2}"
                        , DDTabJoin.InnerJoin_Lief_Adressen, SqlZahl(parameter.First()), ExeStart.DDman.nLief);
                        DDretDataTable lfTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                        fSpeichernStatus.elOk = lfTable.elOk && lfTable.enCount > 0;
                        break;
                    }

                case "BeaNr":
                    {
                        // Entries with kobarchiv = 1 do not count as existing.
                        tsSql = String.Format("SELECT kobname FROM kobea with(nolock) WHERE kobnummer = {0} and kobmankey = {1} AND kobarchiv <> 1"
                            , SqlZahl(parameter.First()), ExeStart.DDman.nBearbeiter);
                        DDretDataTable beaTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                        fSpeichernStatus.elOk = beaTable.elOk && beaTable.enCount > 0;
                        break;
                    }

                case "Projekt":
                    {
                        tsSql = String.Format("SELECT kobezeich FROM koproj with(nolock) WHERE koproj = {0} and komankey = {1}"
                        , SqlFuncString.CharExp(parameter.First()), ExeStart.DDman.nProjekte);
                        DDretDataTable koPrjTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                        fSpeichernStatus.elOk = koPrjTable.elOk && koPrjTable.enCount > 0;
                        break;
                    }
                case "OPK":
                    {
                        tsSql = "SELECT kotext, komahn FROM koopk with(nolock) WHERE kookey = " + SqlFuncString.CharExp(parameter.First());
                        DDretDataTable opkTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                        fSpeichernStatus.elOk = opkTable.elOk && opkTable.enCount > 0;
                        break;
                    }
                case "Bank":
                    {
                        tsSql = "SELECT abbank FROM adressb WITH(NOLOCK) WHERE abnummer = " + SqlFuncString.CharExp(ExeStart.DDfimand.FMADNUMMER) + " and ablfdnr = " + SqlZahl(parameter.First());
                        DDretDataTable bankTable = DDRFreeSelect.bSuchToDataTable(tsSql, "");
                        fSpeichernStatus.elOk = bankTable.elOk && bankTable.enCount > 0;
                        break;
                    }

                // Runs its own transaction. parameter[0] is the rate key, [1] and [2] rate and
                // unit, [3] the date and [4] the integer stored in koudez2.
                default:
                    fSpeichernStatus = oTran.bConnect();

                    if ((bool)fSpeichernStatus)
                        fSpeichernStatus = oTran.bTranBegin("LIEFRECH_KOWAEH2");

                    if ((bool)fSpeichernStatus)
                    {
                        String tsKowaehKey = parameter.FirstOrDefault();
                        // TryParse uses the current culture, and a failed parse leaves 0 or
                        // DateTime.MinValue, which is then written as is.
                        decimal.TryParse(parameter[1], out decimal tlrukurs);
                        decimal.TryParse(parameter[2], out decimal tlrueinh);
                        DateTime.TryParse(parameter[3], out DateTime tldkoudatum);
                        int.TryParse(parameter[4], out int tlaenderungszeichen);

                        // The insert is guarded by a check in the same batch, so a key and date
                        // pair already present is left unchanged. kouwsdat2 takes the server time
                        // from GETDATE().
                        tsSql = " if not EXISTS(select * from kowaeh2 with (nolock) where koukey2 = " + SqlFuncString.CharExp(tsKowaehKey) + " and koudatum2 = " + SqlFuncString.CharExp((DateTime?)tldkoudatum) + ") ";
                        tsSql += string.Format(@"
 INSERT INTO kowaeh2
 (koukey2,
 koukurs2,
 koueinh2,
 koudatum2,
 koudez2,
 kouwsname2,
 kouwsdat2,
 koubkey2)
 VALUES(
 {0},
 {1},
 {2},
 {3},
 {4},
 {5},
 GETDATE(),
 {6})
", SqlFuncString.CharExp(tsKowaehKey), SqlFuncString.CharExp(tlrukurs), SqlFuncString.CharExp(tlrueinh), SqlFuncString.CharExp((DateTime?)tldkoudatum),
 tlaenderungszeichen, SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation), SqlFuncString.CharExp(ExeStart.DDfimand.FMWAEHRUNG));
                        fSpeichernStatus = oTran.bSql(tsSql);

                        if ((bool)fSpeichernStatus)
                        {
                            fSpeichernStatus = oTran.bTranCommit("LIEFRECH_KOWAEH2");
                        }
                        else
                        {
                            oTran.bTranRollback("LIEFRECH_KOWAEH2");
                        }
                        oTran.bDisConnect();
                    }

                    break;
            }

            return fSpeichernStatus;
        }

        /// <summary>
        /// Logs the object name and text; every other argument of the log call is a fixed empty,
        /// zero or false value.
        /// </summary>
        private void SqlProtokoll(String objektName, String tlrText)
        {
            ClassSqlProt oSqlProt = new ClassSqlProt();

            oSqlProt.SqlProt(objektName, tlrText, 0d, 0, "", "", "", false, false, 0, "", "", 0, "");
        }
    }
}
