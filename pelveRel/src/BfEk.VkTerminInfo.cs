/*
 * Holds purchasing helpers around a document position and its sales links. The structs bundle
 * result tables and rows for reading documents. The static methods log stock-value adjustments
 * from a position's XML, compute a net purchase price from a flag string, total the freight costs
 * per position, and copy a document into history tables in one transaction. Ek_VkTerminInfo needs
 * this call order: InitTerminInfo detects a changed date and loads linked sales positions and a
 * text template into fields. TerminAenderungInformieren then decides whether processors are told,
 * and EmailErstellen turns each loaded row into mail tuples, follow-up entries or consolidated
 * rows. Ek_VkTerminInfo_Konsolidiert sends from a table with the same q-columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using pelveRel.DorteRex;
using pelveRel.Linq;

namespace pelveRel {
    internal static partial class BfEk {

        /// <summary>
        /// Result of reading a document: a success flag, the copy result and one DataTable per data
        /// area, so a caller can pass all of them in one value.
        /// </summary>
        public struct BelegLesen {
            public DDretBool lOk {
                get;
                set;
            }

            public BfEk.HolenBelegKopie TablesBelegKopie {
                get;
                set;
            }

            public DataTable TableBelKopf {
                get;
                set;
            }

            public DataTable TableAbw {
                get;
                set;
            }

            public DataTable TableMwst {
                get;
                set;
            }

            public DataTable TableStSatz {
                get;
                set;
            }

            public DataTable TableWeWae {
                get;
                set;
            }

            public DataTable TableWeKurs {
                get;
                set;
            }

            public DataTable TableBestProt {
                get;
                set;
            }

            public DataTable TableBelPos {
                get;
                set;
            }

            public DataTable TableBelLago {
                get;
                set;
            }
            /// <summary>
            /// Unlike the other tables, the goods-receipt positions come wrapped in a
            /// DDretDataTable, which carries its own status next to the table.
            /// </summary>
            public DDretDataTable TableBelPosWe {
                get;
                set;
            }
        }
        /// <summary>
        /// Result of a master-data lookup: the success flag and up to two rows, kept apart so a
        /// caller can check lOK before reading either row.
        /// </summary>
        internal struct HolenStamm {
            public DDretBool lOK {
                get;
                set;
            }
            public DataRow TmpStamm {
                get;
                set;
            }
            public DataRow TmpStammBefe {
                get;
                set;
            }
        }
        /// <summary>
        /// Result of copying a document: the header as one row, then positions, stock, VAT and
        /// protocol as wrapped tables, plus a message for the caller.
        /// </summary>
        internal struct HolenBelegKopie {
            public DDretBool lOk {
                get;
                set;
            }
            public DataRow TmpBelKopf {
                get;
                set;
            }
            public DDretDataTable TmpBelPos {
                get;
                set;
            }
            public DDretDataTable TmpBelLago {
                get;
                set;
            }
            public DDretDataTable TmpBelMwst {
                get;
                set;
            }
            public DDretDataTable TmpBestProt {
                get;
                set;
            }
            public string Message {
                get;
                set;
            }
        }

        /// <summary>
        /// Pairs the VAT table with the tax-rate table and a message, so both are returned from one
        /// call.
        /// </summary>
        internal struct Ek_DataTableMwst {
            public DataTable TableMwst {
                get;
                set;
            }
            public DataTable TmpStSatz {
                get;
                set;
            }
            public string Message {
                get;
                set;
            }
        }
        /// <summary>
        /// Pairs the goods-receipt currency table with its exchange-rate table.
        /// </summary>
        internal struct Ek_WeWae {
            public DataTable TableWeWae {
                get;
                set;
            }
            public DataTable TableWeKurs {
                get;
                set;
            }
        }

        /// <summary>
        /// Reads every value from the position's lpzusatzxml and, at most once, runs an insert
        /// built by Ek_Lagerwertausgleich_Insert_prekupd on the given transaction. If nothing is to
        /// be logged, it returns the initial true result without touching the database.
        /// </summary>
        internal static DDretBool Ek_Lagerwertausgleich_Protokoll(DataRow row, BfSqlAelTran transaction) {
            DDretBool ret = new DDretBool(true);
            decimal ekpreisn = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "ekpreisn");
            string edatum = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "edatum").Result;
            decimal ekpreisfw = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "ekpreisfw");
            string ewaehrung = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "ewaehrung").Result;
            decimal eukurs = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "eukurs");
            decimal eueinh = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "eueinh");
            decimal areink = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "areink");
            string eukey1 = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "eukey1").Result;
            string eukey2 = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "eukey2").Result;
            string belegnr = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "belegnr").Result;  // Belegnummer
            string bemerk = FuncString.XmlGetElem(row.GetString("lpzusatzxml"), "bemerk").Result;  // Bemerkung
            decimal kalkekalt = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "kalkekalt");
            decimal reinekneu = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "reinekneu");
            decimal reinekalt = FuncString.XmlImpN(row.GetString("lpzusatzxml"), "reinekalt");

            string strSql = string.Empty;
            // A nonzero new purchase price produces an entry of kind EKP. Convert.ToDateTime turns
            // the edatum text into a date, so an unparsable value throws here.
            if (ekpreisn != 0) {
                strSql = Ek_Lagerwertausgleich_Insert_prekupd(null, "EKP", row.GetInt("lpidnr"), row.GetString("lplager"),
                        row.GetDec("lpstueck"), kalkekalt, ekpreisn, 0, 0, 0, 0, 0, 0, null, null, Convert.ToDateTime(edatum),
                        ekpreisfw, ewaehrung, eukurs, eueinh, areink, eukey1, eukey2, belegnr, bemerk).ecString;
            }
            // A nonzero net price that differs from the old one produces an entry of kind EKR.
            // Because it assigns the same strSql, when both conditions hold only the EKR statement
            // is executed.
            if (reinekneu != 0 && reinekalt != reinekneu) {
                strSql = Ek_Lagerwertausgleich_Insert_prekupd(null, "EKR", row.GetInt("lpidnr"), row.GetString("lplager"),
                        row.GetDec("lpstueck"), kalkekalt, ekpreisn, 0, 0, 0, 0, 0, 0, null, null, Convert.ToDateTime(edatum),
                        ekpreisfw, ewaehrung, eukurs, eueinh, areink, eukey1, eukey2, belegnr, bemerk).ecString;
            }
            // An empty statement means neither condition held, so no query is sent and ret stays
            // true.
            if (!string.IsNullOrWhiteSpace(strSql)) {
                ret = transaction.ExecuteQuery(strSql);
            }
            return ret;
        }

        /// <summary>
        /// Starts from LPEKPREIS and adds the cost columns whose flag in the setting string is '1'.
        /// Example: the setting "1010000" is padded to "10100000", so lpversand and lpversich are
        /// added and the eighth flag is '0'.
        /// </summary>
        internal static decimal Ek_ReinEkBerechnen(DataRow oRow, ref string message, bool tmpBelPos = false) {

            decimal Ekrein = oRow.GetDec("LPEKPREIS");

            string cEkVerm = ExeStart.DDve._ve2030EkReinMitbezugskosten;

            // Padding with '0' keeps the eight index reads below in range for short settings, and
            // every missing flag counts as off.
            if (cEkVerm.Length < 8) {
                cEkVerm = cEkVerm.PadRight(8, '0');
            }
            if (cEkVerm[0] == '1') Ekrein += oRow.GetDec("lpversand");
            if (cEkVerm[1] == '1') Ekrein += oRow.GetDec("lpverpack");
            if (cEkVerm[2] == '1') Ekrein += oRow.GetDec("lpversich");
            if (cEkVerm[3] == '1') Ekrein += oRow.GetDec("lpversint");
            if (cEkVerm[4] == '1') Ekrein += oRow.GetDec("lpzoll");
            if (cEkVerm[5] == '1') Ekrein += oRow.GetDec("lpfracht");
            if (cEkVerm[6] == '1') Ekrein += oRow.GetDec("lpbelrab");
            // The eighth flag picks how the result is finished. If it is '1' and the row is a
            // temporary position, the N value of the ekpreisn element is subtracted when nonzero.
            // If it is '1' for other rows, nothing more happens. If it is off,
            // Ek_Lagerwertausgleich_Position_Ekrein recomputes the price from quantity and
            // decimals and may change the row and the message through ref.
            if (cEkVerm[7] == '1') {
                if (tmpBelPos) {
                    string xmlPos = FuncString.XmlGetElem(oRow.GetString("lpzusatzxml"), "ekpreisn").Result;
                    decimal ekp_ekPreisn = FuncString.XmlImp(xmlPos, "N");
                    if (ekp_ekPreisn != 0) {
                        Ekrein = Ekrein - ekp_ekPreisn;
                    }
                }
            } else {
                Ekrein = Ek_Lagerwertausgleich_Position_Ekrein(Ekrein, oRow.GetDec("LPSTUECK"), oRow.GetInt("arekdez"), ref oRow, ref message);
            }
            return Ekrein;
        }

        /// <summary>
        /// Splits the combined type-and-number key and selects the MBB entries of prbest for that
        /// document in the active tenant, joined to item data and ordered by besatzid.
        /// </summary>
        internal static void Ek_UmbuchSchein(string cBelTypNr) {
            int bt_BelNr = Extensions.GetBelNr(cBelTypNr);
            string bt_BelTyp = Extensions.GetBelTyp(cBelTypNr);
            // UAußen
            string Sql =
            "\r\n SELECT" +
            "\r\n belager," +
            "\r\n bemenge," +
            "\r\n space(20) as xCMenge," +
            "\r\n artyp," +
            "\r\n aranummer," +
            "\r\n " + DDTabIsnull.Ael_Arben_WsDatenInSprache + "," +
            "\r\n ardez" +
            "\r\n FROM prbest WITH(NOLOCK)" +
            "\r\n INNER JOIN ael WITH(NOLOCK) on beidnr = aridnr" +
            "\r\n WHERE bebelnr = " + SqlFuncString.CharExp(bt_BelNr) +
            "\r\n and bebeltyp = " + SqlFuncString.CharExp(bt_BelTyp, false) +
            "\r\n and bemankey = " + ExeStart.DDman.cAktiverMandant +
            "\r\n and bekey = " + SqlFuncString.CharExp("MBB", false) +
            "\r\n ORDER BY besatzid" +
            "\r\n";
            var tmpMwstUmbuch = DDRFreeSelect.bSuchToDataTable(Sql);
            if (tmpMwstUmbuch.elOk && tmpMwstUmbuch.enCount > 0) {
                // xCMenge starts as 20 blanks, so the column is wide enough for the quantity
                // formatted with each item's own decimal count from ardez.
                tmpMwstUmbuch.DataTable.ReplaceAll((x) => x["xCMenge"] = Extensions.FormatNumberToString(x.GetDec("bemenge"), 20, x.GetInt("ardez")));
                var cMemo = dnI18n.Properties.Resources._tsg_1852;
                var cHead = bfBelKalk.BelBez("E", bt_BelTyp, " ", "").BelegName + " " +
                    Extensions.FormatNumberToString(bt_BelNr, 10, 0).TrimStart();
            }
        }

        /// <summary>
        /// Writes into xEkVersand the sum of six cost columns per row; lpbelrab is not included,
        /// unlike in Ek_ReinEkBerechnen. The table must already have an xEkVersand column, and a
        /// null table is left alone.
        /// </summary>
        internal static void Ek_Versand_von_Ek_Berechnen(ref DataTable dtBelPos) {
            if (dtBelPos != null) {
                decimal EkVersand;
                foreach (DataRow row in dtBelPos.AsEnumerable()) {
                    EkVersand = row.GetDec("lpversand") + row.GetDec("lpverpack") + row.GetDec("lpversich") +
                        row.GetDec("lpversint") + row.GetDec("lpzoll") + row.GetDec("lpfracht");
                    row["xEkVersand"] = EkVersand;
                }
            }
        }

        /// <summary>
        /// Copies one document into the history tables in one committed transaction. The header
        /// goes from bestlk to xbellk with the workstation as xUser. Its new identity then becomes
        /// the document id for the copied positions from bestlp and VAT rows from bestlkmwst.
        /// </summary>
        internal static DDretBool Ek_BelegHistorie(int nBelId) {

            var trans = new BfSqlWrite("oTranHist");
            string cBelId = SqlFuncString.CharExp(nBelId);
            // Each field list is used both for the insert columns and for the select, so a name
            // added here must exist in both the source and the history table.
            string lkFelder =
            "\r\nlbbeltyp,lbbelnr,lbliefnr,lbdatum,lbbeakz,lbbearb,lbekpreis,lbbetrag,lbtext,lbbestdat," +
            "\r\nlbstatus,lbubeltyp,lbubelnr,lbwsname,lbwszeit,lbstbear,lbstdatum,lbkdnummer,lbvanummer," +
            "\r\nlbstorntxt,lbzusatzt,lbwaehrung,lbukurs,lbueinh,lbsanummer,lbversand,lbverpack,lbversich," +
            "\r\nlbekvers,lbpalfdnr,lbprojekt,lbmandwaeh,lbmankey,lbmwst,lbmwstvers,lbmwstverp," +
            "\r\nlbmwstvrsi,lbstatkz,lbsammstat,lbliefkond,lbzb,lbedatum,lbhinweis,lbvorsatzt,lblsnr,lbversint," +
            "\r\nlbzoll,lbfracht,lbemenein,lbemenaus,lbpreislim,lbtermlim,lbemauto,lbteil,lbantwort," +
            "\r\nlbkodruck,lberled,lbgewicht,lbtermin,lbweeenr,lblfmankey,lbetd,lbeta,lbanzproz,lbkdmankey," +
            "\r\nlbbem1,lbbem2,lbbem3,lbbem4,lbbem5,lbbem6,lbbem7,lbbem8,lbbem9,lbbem10,lbbem11,lbbem12,lbbem13,lbbem14,lbbem15,lbbem16," +
            "\r\nlbfil,lbvartnr,lbversart,lbpgffid,lbpgcode,lbpgpoid,lbsrsnr,lbsrstime,lbsrsuser,lbsrsstat,lbprojyy,lbsperr,lbbelrab";
            string lpFelder =
            "\r\nlpbeltyp,lpbelnr,lpposnr,lpstueck,lpbestand,lpekpreis,lpmwst,lpteilst,lpresbst,lpfakbst," +
            "\r\nlptermin,lpkundennr,lpmahn1,lpmahn2,lpmahn3,lpzusatzt,lpwaehrung,lpukurs,lpueinh,lpbest2," +
            "\r\nlpubeltyp,lpubelnr,lpversand,lpverpack,lpversich,lpmahnsp,lpmahmg1,lpmahmg2,lpmahmg3," +
            "\r\nlprmanr,lpbestwe,lpuposnr,lprueck,lpmandwaeh,lplager,lpidnr,lpmankey,lptauidnr,lpzoll," +
            "\r\nlpfracht,lpzusben,lpkdbeltyp,lpkdbelnr,lpkdnummer,lpkdposnr,lperled," +
            "\r\nlpekwae,lpurwae,lpurkurs,lpureinh,lpaufschl1,lpaufschl2,lpaufschl3,lpkalkek,lpversint," +
            "\r\nlpbonus,lpgrund,lpdistrib,lpbestnr,lpmahnspb,lpposalt,lprepbest,lpek2we,lpliefnr,lptime," +
            "\r\nlpudatum,lpmahnnr,lpmahndat,lpmahnmg,lpearkost,lpkdbelman, lpkdmankey,lptermart,lpsammstat,lpaufschl0," +
            "\r\nlputermin,lputermart,lpresdir,lpvertlag,lprablag,lphinwavk,lpzusatzxml,lpwezuschl,lpbelrab,lpposid";
            string lbmwFelder = "blmwstid,blekpreis,blmwst,blversand,blbetrag";
            string sql = @"
DECLARE @nBelIdNeu int

INSERT INTO xbellk (xUser, " + lkFelder + @")
SELECT " + SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false) + " AS xUser, " + lkFelder + @"
FROM bestlk WITH(NOLOCK)
WHERE lbbelid = " + cBelId + @"

SET @nBelIdNeu = @@IDENTITY

INSERT INTO xbellp (lpbelid, " + lpFelder + @")
SELECT @nBelIdNeu, " + lpFelder + @"
FROM bestlp WITH(NOLOCK)
WHERE lpbelid = " + cBelId + @"

INSERT INTO xbellkmwst (blbelid, " + lbmwFelder + @")
SELECT @nBelIdNeu, " + lbmwFelder + @"
FROM bestlkmwst WITH(NOLOCK)
WHERE blbelid = " + cBelId;

            return trans.bTranConnExecCommit(sql, "ANONYMOUS");
        }

        /// <summary>
        /// Collects the sales positions that are affected when a purchase position's date changes,
        /// and turns them into notifications. Its fields are filled by InitTerminInfo and read by
        /// the later calls on the same instance.
        /// </summary>
        internal sealed class Ek_VkTerminInfo : pelveRel.DDFactory.IDDEk_VkTerminInfo {
            /// <summary>
            /// Result of the sales-position query in InitTerminInfo. It stays null when no change
            /// was detected.
            /// </summary>
            private DDretDataTable _nTally;
            /// <summary>
            /// Consolidated rows, created on first use and kept across EmailErstellen calls on this
            /// instance so that duplicates from later positions are skipped.
            /// </summary>
            private DataTable _curTermInfo;
            private DataRow _rowPos;
            /// <summary>
            /// Set by TerminAenderungInformieren or by EmailErstellen's argument. When on,
            /// processors are notified in non-consolidated mode.
            /// </summary>
            private bool _lVerkaufBeaInfo;
            /// <summary>
            /// Subject and text template. They start empty and are filled in InitTerminInfo from a
            /// resource or the first EMT text row.
            /// </summary>
            private string _text = "";
            private string _betreff = "";

            /// <summary>
            /// Returns true only when the date or date type changed, matching sales positions with
            /// a processor e-mail exist, and a notification mode or fixed address is configured.
            /// </summary>
            public bool InitTerminInfo(DataRow rowPos) {
                DataRow rowText = null;
                List<string> bedingungen = new List<string>();
                _rowPos = rowPos;
                DateTime? dTermin = rowPos.GetDateTime("lptermin");
                DateTime? dTerminAlt = rowPos.GetDateTime("lpterminX");
                bool ret = false;
                bool lGeaendert;
                // Dates are compared only when both are valid. Otherwise a change of date type
                // alone counts. Example: two valid but different dates count as changed; an
                // invalid old date falls back to comparing lptermart with lptermartX.
                if (!dTermin.IsInvalidDateTime() && !dTerminAlt.IsInvalidDateTime() && dTermin != dTerminAlt) {
                    lGeaendert = true;
                } else {
                    lGeaendert = _rowPos.GetString("lptermart") != _rowPos.GetString("lptermartX");
                }
                if (lGeaendert) {
                    int nIdNr = _rowPos.GetInt("lpidnr");
                    // The filter matches reservations of kind V for the same item in document
                    // types B, L, F and M whose processor has an e-mail. It is limited to the
                    // active tenant unless cross-tenant purchasing is enabled.
                    bedingungen.Add("WHERE bpidnr = " + SqlFuncString.CharExp(nIdNr) +
                        " and bpreserv = 'V' and bpbeltyp in('B', 'L', 'F', 'M') " +
                        (ExeStart.DDve._ve875EinkaufMandantenuebegreifend ? "" : " AND bpmankey = " + ExeStart.DDman.cAktiverMandant) +
                        " and kobemail != '' ");
                    // A linked sales document on the position narrows the match to that document's
                    // number and type.
                    if (_rowPos.GetInt("lpkdbelnr") != 0) {
                        bedingungen.Add(" and bpbelnr = " + SqlFuncString.CharExp(_rowPos.GetInt("lpkdbelnr")) +
                            " and bpbeltyp = " + SqlFuncString.CharExp(_rowPos.GetString("lpkdbeltyp"), false));
                    }
                    string felder = "kobemail, bpbelnr, bpkundennr, adname2, bsbeakz, bpbeltyp";
                    string joins = "INNER JOIN kobea WITH(NOLOCK) on bsbeakz = kobnummer and kobmankey = " + ExeStart.DDman.cBearbeiter + " " +
                        DDTabJoin.LeftJoin_Bestkk_Kunden + " " + DDTabJoin.LeftJoin_Kunden_Adressen + " ";
                    string groupBy = " GROUP by kobemail, bpbelnr, bpkundennr, adname2, bsbeakz, bpbeltyp";
                    // The same fields, joins, filter and grouping run against bestkp and rechkp
                    // and are combined with UNION ALL. Grouping gives one row per address,
                    // document, customer, name, processor and type within each part.
                    string sql =
                    "\r\n SELECT " + felder +
                    "\r\n FROM bestkp WITH(NOLOCK)" +
                    "\r\n " + DDTabJoin.InnerJoin_Bestkp_Bestkk +
                    "\r\n " + joins +
                    "\r\n " + bedingungen.JoinToAnd(false) +
                    "\r\n " + groupBy +
                    "\r\n UNION ALL SELECT " + felder +
                    "\r\n FROM rechkp WITH(NOLOCK)" +
                    "\r\n " + DDTabJoin.InnerJoin_Rechkp_Rechkk +
                    "\r\n " + joins +
                    "\r\n " + bedingungen.JoinToAnd(false) +
                    "\r\n " + groupBy +
                    "\r\n";
                    _nTally = DDRFreeSelect.bSuchToDataTable(sql);
                    if (_nTally.elOk && _nTally.enCount > 0) {
                        if (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo.In(new[] { 1, 2 }) ||
                            !string.IsNullOrWhiteSpace(ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung)) {
                            // The resource subject is the default. It is overridden only when an
                            // EMT text row exists for the document-text tenant, and then the first
                            // row supplies subject and body.
                            _betreff = dnI18n.Properties.Resources._tsg_2553;
                            _text = string.Empty;
                            sql =
                            "\r\n SELECT vetextbez, vetext FROM vetexte WITH(NOLOCK)" +
                            "\r\n WHERE vekey = " + SqlFuncString.CharExp("EMT", false) +
                            "\r\n and vemankey = " + ExeStart.DDman.cBelegtexte +
                            "\r\n";
                            var dtTexte = DDRFreeSelect.bSuchToDataTable(sql);
                            if (dtTexte.elOk) {
                                rowText = dtTexte.fGetTopOne();
                                if (rowText != null) {
                                    _betreff = rowText.GetString("vetextbez");
                                    _text = rowText.GetString("vetext");
                                }
                            }
                            ret = _nTally.elOk;
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// Only acts in non-consolidated mode. Mode 1 always notifies processors. In mode 2 a
            /// yes answer notifies them, and a no answer makes the method return true. Every other
            /// case returns false and leaves the flag as it was.
            /// </summary>
            public bool TerminAenderungInformieren(bool antwortAufFrage707) {
                bool ret = false;
                if (!ExeStart.DDve._ve1766EKBeimTerminAendernVerkaufKonsol) {
                    if (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 1) {
                        _lVerkaufBeaInfo = true;
                    } else if (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 2) {
                        if (antwortAufFrage707) {
                            _lVerkaufBeaInfo = true;
                        } else {
                            ret = true;
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// InitTerminInfo must have set _nTally first, because every row of it is read here.
            /// Consolidated mode returns an empty list and only fills _curTermInfo.
            /// </summary>
            public List<(string, string, string)> EmailErstellen(bool lMeldungFrage) {
                int nVkBea = 0;
                int nVkBelNr = 0;
                int nKundenNr = 0;
                string cKdName = string.Empty;
                string cVkBelTyp = string.Empty;
                string cText = string.Empty;
                string cEmail = string.Empty;
                bool lKonsolidiert = ExeStart.DDve._ve1766EKBeimTerminAendernVerkaufKonsol;
                // The flag is only ever switched on here, so an earlier yes from
                // TerminAenderungInformieren survives a false argument.
                _lVerkaufBeaInfo = lMeldungFrage || _lVerkaufBeaInfo;
                var ret = new List<(string, string, string)>();
                bool lVorhanden;
                foreach (DataRow row in _nTally.DataTable.AsEnumerable()) {
                    nVkBelNr = row.GetInt("bpbelnr");
                    cVkBelTyp = row.GetString("bpbeltyp");
                    cEmail = row.GetString("kobemail").TrimAll();
                    nVkBea = row.GetInt("bsbeakz");
                    cText = _text;
                    // The placeholders in the text template are replaced by document and position
                    // data. The item, date and date-type placeholders are filled only in
                    // non-consolidated mode, because one consolidated text covers several
                    // positions. The first QQQQQQQ takes the new date type, the second the old.
                    cText = cText.Replace("BBBBBBB", Extensions.FormatNumberToString(nVkBelNr, 10, 0).TrimStart());
                    if (!lKonsolidiert) {
                        cText = cText.Replace("NNNNNNN", _rowPos.GetString("aranummer"));
                        cText = cText.Replace("AAAAAAA", _rowPos.GetString("arben"));
                        cText = cText.Replace("TT.TT.TTTT", _rowPos.GetDateTime("lptermin").ToString());
                        cText = cText.Replace("AA.AA.AAAA", _rowPos.GetDateTime("lpterminX").ToString());
                        cText = VFPToolkit.Strings.StrTran(cText, "QQQQQQQ", _rowPos.GetString("lptermart"), 1, 1);
                        cText = VFPToolkit.Strings.StrTran(cText, "QQQQQQQ", _rowPos.GetString("lptermartX"), 1, 1);
                    }
                    nKundenNr = row.GetInt("bpkundennr");
                    cKdName = row.GetString("adname2").Truncate(40);
                    // The key of processor, customer, document type and number decides duplicates,
                    // so the first text stored for a document wins.
                    if (lKonsolidiert) {
                        CREATE_CURSOR_curTermInfo();
                        lVorhanden = false;
                        if (_curTermInfo.Rows.Count > 0) {
                            lVorhanden = _curTermInfo.AsEnumerable().Any(x =>
                                x.GetInt("qVkBea") == nVkBea &&
                                x.GetInt("qKundenNr") == nKundenNr &&
                                x.GetString("qVkBelTyp") == cVkBelTyp &&
                                x.GetInt("qVkBelNr") == nVkBelNr);
                        }
                        if (!lVorhanden) {
                            _curTermInfo.Insert("qVkBea, qKundenNr, qVkBelTyp, qVkBelNr, qBetreff, qTextEmail, qKdName, qEmail",
                                new object[] { nVkBea, nKundenNr, cVkBelTyp, nVkBelNr, _betreff, cText, cKdName, cEmail });
                        }
                    } else if (_lVerkaufBeaInfo) {
                        // With the follow-up setting, a follow-up entry is stored instead of a
                        // mail, and only for a nonzero processor number; otherwise the processor's
                        // address gets a tuple.
                        if (ExeStart.DDve._ve921EKBeimTerminAendernVerkaufWV) {
                            if (nVkBea != 0) {
                                Wiedervorlage.Speichern(nVkBea, "VK", nKundenNr.ToString(), cVkBelTyp + nVkBelNr.ToString(), _betreff, cText, 0, "", "", cKdName);
                            }
                        } else {
                            ret.Add((_betreff, cText, cEmail));
                        }
                    }
                    // The fixed address gets a tuple for every row in non-consolidated mode, even
                    // when processors are not notified.
                    if (!lKonsolidiert && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung)) {
                        ret.Add((_betreff, cText, ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung));
                    }
                }
                return ret;
            }

            /// <summary>
            /// Builds the consolidated table with its eight q-columns only once, so rows collected
            /// earlier are kept.
            /// </summary>
            private void CREATE_CURSOR_curTermInfo() {
                if (_curTermInfo == null) {
                    _curTermInfo = new DataTable();
                    _curTermInfo.Columns.Add("qVkBea", typeof(int));
                    _curTermInfo.Columns.Add("qKundenNr", typeof(int));
                    _curTermInfo.Columns.Add("qVkBelTyp", typeof(string));
                    _curTermInfo.Columns.Add("qVkBelNr", typeof(int));
                    _curTermInfo.Columns.Add("qBetreff", typeof(string));
                    _curTermInfo.Columns.Add("qTextEmail", typeof(string));
                    _curTermInfo.Columns.Add("qKdName", typeof(string));
                    _curTermInfo.Columns.Add("qEmail", typeof(string));
                }
            }
        }

        internal sealed class Ek_VkTerminInfo_Konsolidiert : pelveRel.DDFactory.IDDEk_VkTerminInfo_Konsolidiert {
            /// <summary>
            /// Nothing is returned unless mode 1 is set, mode 2 is set with a yes answer, or a
            /// fixed address is configured. Subject and address are trimmed, and the customer name
            /// is cut to 40 characters as in EmailErstellen.
            /// </summary>
            public List<(string, string, string)> TerminAenderungInformieren(DataTable dtTermInfo, bool lMeldungFrage) {
                string cVkBelTyp, cBetreff, cText, cKdName, cEmail;
                int nVkBea, nKundenNr, nVkBelNr;
                var ret = new List<(string, string, string)>();
                if (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 1 ||
                    (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 2 && lMeldungFrage) ||
                    !string.IsNullOrWhiteSpace(ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung)) {
                    foreach (DataRow row in dtTermInfo.AsEnumerable()) {
                        nVkBea = row.GetInt("qVkBea");
                        nKundenNr = row.GetInt("qKundenNr");
                        cVkBelTyp = row.GetString("qVkBelTyp");
                        nVkBelNr = row.GetInt("qVkBelNr");
                        cBetreff = row.GetStringAllTrimmed("qBetreff");
                        cText = row.GetString("qTextEmail");
                        cEmail = row.GetStringAllTrimmed("qEmail");
                        cKdName = row.GetString("qKdName").Truncate(40);
                        // Follow-up entries replace e-mails to processors, who get one in mode 1,
                        // or in mode 2 after a yes. A fixed address still receives a tuple for
                        // every row.
                        if (ExeStart.DDve._ve921EKBeimTerminAendernVerkaufWV) {
                            if (nVkBea != 0) {
                                Wiedervorlage.Speichern(nVkBea, "VK", nKundenNr.ToString(), cVkBelTyp + nVkBelNr.ToString(), cBetreff, cText, 0, "", "", cKdName);
                            }
                        } else {
                            if (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 1 || (ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo == 2 && lMeldungFrage)) {
                                ret.Add((cBetreff, cText, cEmail));
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung)) {
                            ret.Add((cBetreff, cText, ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung));
                        }
                    }
                }
                return ret;
            }
        }

    }
}
