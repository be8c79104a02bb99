/*
 * Defines table readers derived from DDR000, one per database table. Each constructor sets
 * ecDbTabName, hands a matching writer (built directly or by DDFactoryWrite) to fInit, and may add
 * extra select fields, tables, joins or filters. A few readers add their own logic. The address
 * reader decrypts a column after the base select. The hashtag reader looks up tags for the current
 * workstation, either through a raw SQL query or through the MentionDbContext. The cash-register
 * reader checks the newest protocol row for a register. The kobefe reader turns
 * underscore-separated filter strings into WHERE clauses and field settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using dnI18n.Properties;
using garraTro.Models.Mention;
using ExeStart;
using pelveRel.DorteRex;
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab {
    internal sealed class DDRadresspa : DDR000 {

        public DDRadresspa() : base() {
            ecDbTabName = "adresspa";
            fInit(new DDWadresspa());
        }

        /// <summary>
        /// Runs the base select first, and only when the result compares greater than zero does it
        /// walk every row and decrypt the byte array in paokennwrt into the xokennwrt column.
        /// </summary>
        internal override DDretDataTable fSelectRefRows(DDprimKey oPrimKey, string cTabAlias = "") {
            DDretDataTable nRetVal = base.fSelectRefRows(oPrimKey, cTabAlias);

            if (nRetVal > 0) {
                DataTable oDataTab = nRetVal.fGetDataTable();
                foreach (DataRow row in oDataTab.Rows) {
                    row.SetField("xokennwrt", zaldeTra.Cryptography.DsDecryptFromByteArray(row.Field<byte[]>("paokennwrt"), "DECRYPTION_KEY_PLACEHOLDER"));
                }
                // AcceptChanges marks the rows unchanged again, so the decrypted values written
                // into the table are not seen as pending edits.
                oDataTab.AcceptChanges();
            }

            return nRetVal;
        }
    }

    /// <summary>
    /// Reads client rows using fmkname as the name field, and adds address columns through the
    /// DDTabJoin.LeftJoin_Fimand_Adressen join.
    /// </summary>
    internal sealed class DDRfimand : DDR000 {
        public DDRfimand() : base("", "", "") {
            ecDbTabName = "fimand";
            fInit(new DDWfimand());
            ecGetNameFeld = "fmkname";
            ecSelectZusFields = "adname1, adname2, adname3, adstrasse, adlandkz, adplz, adort, adland";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Fimand_Adressen;
        }
    }

    internal sealed class DDRhashtag : DDR000 {



        public DDRhashtag() : base() {
            ecDbTabName = "hashtag";
            fInit(new DDWhashtag());
        }

        /// <summary>
        /// Builds a comma-separated tag list for one record. For example, cHashKz "AR" with
        /// xHashKey 42 gives the key "A42", and rows "#vip" for [ALLUSER] and "x" for this
        /// workstation give "##vip, #x".
        /// </summary>
        public string fHashtagSuchen(string cHashKz, dynamic xHashKey) {
            string cRetVal = "";
            string cEncodedHashkey;
            int nMankey;

            nMankey = fHashtag_Mankey(cHashKz);

            // An int key is turned into text. Any other value is assigned to a string, so it must
            // already be a string at runtime.
            if (xHashKey is int) {
                cEncodedHashkey = Convert.ToString(xHashKey);
            } else {
                cEncodedHashkey = xHashKey;
            }

            // AR keys are stored with a leading "A", so one is added unless the caller already
            // supplied it.
            if (cHashKz == "AR" && !cEncodedHashkey.StartsWith("A")) {
                cEncodedHashkey = "A" + cEncodedHashkey;
            }
            cEncodedHashkey = cEncodedHashkey.TrimAll();
            // Only tags for all users or for this workstation are read, in xSatzid order, which
            // fixes the order of the returned list.
            string sql = string.Format(
                               @"SELECT hthashtag, htwsname
FROM hashtag WITH(NOLOCK)
WHERE httab = {0}
and htmankey = {1}
and htkey = {2}
and htwsname in('[ALLUSER]', {3} )
ORDER by xSatzid",
                               SqlFuncString.CharExp(cHashKz, false), nMankey, SqlFuncString.CharExp(cEncodedHashkey, false), SqlFuncString.CharExp(DDdspath._dWorkStation, false)
                           );
            DDretDataTable hashDT = DDRFreeSelect.bSuchToDataTable(sql);
            if ((int)hashDT > 0) {
                foreach (DataRow hashRow in hashDT.fGetDataTable().AsEnumerable()) {
                    string hash = (string)hashRow["hthashtag"];
                    // Every "#" is stripped first, so tags stored with or without "#" end up with
                    // exactly one prefix of the form described below.
                    hash = hash.Replace("#", "");
                    //hashtags for all workstations get the prefix ##, workstation-specific hashtags the prefix #.
                    if ((string)hashRow["htwsname"] == "[ALLUSER]") {
                        hash = "##" + hash;
                    } else hash = "#" + hash;
                    cRetVal = $"{cRetVal}, {hash}";
                }
            }

            //führendes Komma entfernen
            if (cRetVal != "") {
                // Each tag was appended as ", tag", so the first two characters are always the
                // leading ", ".
                cRetVal = cRetVal.Substring(2);
            }

            return cRetVal;
        }



        /// <summary>
        /// Maps the codes KD, LF and AR to their own client keys from DDman. Any other code,
        /// including null, falls back to nAktiverMandant. Both lookup methods use this mapping, so
        /// they filter on the same client.
        /// </summary>
        internal static int fHashtag_Mankey(string cHashKz) {
            int Rueckgabe = DDman.nAktiverMandant;
            switch (cHashKz) {
                case ( "KD" ): {
                        Rueckgabe = DDman.nKunden;
                        break;
                    }
                case ( "LF" ): {
                        Rueckgabe = DDman.nLief;
                        break;
                    }
                case ( "AR" ): {
                        Rueckgabe = DDman.nAel;
                        break;
                    }
            }
            return Rueckgabe;
        }

        [Obsolete("GetHashTags verwenden")]
        internal static IEnumerable<( bool HasTag, string TagText )> Hashtag_Vorhanden(string hashKz, string hashTextDa = null) {
            throw new Exception("Obsolete");
        }

        /// <summary>
        /// One tag as seen by the current user. IsClientDependent is true when the tag belongs to a
        /// specific workstation rather than to [ALLUSER].
        /// </summary>
        internal class HashTagUserInfo {
            internal string TagName { get; set; }
            internal bool IsClientDependent { get; set; }
        }

        /// <summary>
        /// Lazy iterator: nothing is queried and no context is opened until enumeration starts, and
        /// the context is disposed when enumeration ends. The try covers only composing the query;
        /// an error there is logged and ends the sequence empty.
        /// </summary>
        internal static IEnumerable<HashTagUserInfo> GetHashTags(string hashKz, Expression<Func<Hashtag, bool>> where = null) {
            using (var db = new MentionDbContext.Db(false)) {
                var mankey = fHashtag_Mankey(hashKz);
                IQueryable<Hashtag> hashtags;
                try {
                    // The inline array becomes an IN test, so rows are kept for [ALLUSER] and for
                    // this workstation.
                    hashtags = db.HashTags.Where(x => x.Kennzeichen == hashKz 
                                                      && x.MandantenNr == mankey
                                                      && new[] { "[ALLUSER]", DDdspath._dWorkStation }.Contains(x.WerkstationName));
                } catch (Exception ex) {

                    Logger<DDRhashtag>.Error(ex);
                    yield break;
                }
                // An optional caller predicate narrows the query further before grouping.
                if (where != null)
                {
                    hashtags = hashtags.Where(where);
                }

                // Grouping on workstation and tag collapses duplicate rows, so each tag appears
                // once per workstation.
                var groupedHashes = hashtags.GroupBy(x => new { x.WerkstationName, x.Tag })
                        .OrderBy(x => x.Key.WerkstationName).ThenBy(x => x.Key.Tag);

                foreach (var hashTagUserInfo in groupedHashes) {
                    // The [ALLUSER] comparison ignores case, unlike the exact match used in
                    // fHashtagSuchen.
                    yield return new HashTagUserInfo { TagName = hashTagUserInfo.Key.Tag, IsClientDependent = !string.Equals(hashTagUserInfo.Key.WerkstationName, "[ALLUSER]", StringComparison.OrdinalIgnoreCase) };
                }
            }
        }

    }

    /// <summary>
    /// Reads supplier rows with address columns added through DDTabJoin.InnerJoin_Lief_Adressen.
    /// </summary>
    internal sealed class DDRlief : DDR000 {
        public DDRlief() : base() {
            ecDbTabName = "lief";
            fInit(new DDWlief());
            ecSelectZusFields = "adname1, adname2, adname3, adstrasse, adlandkz, adplz, adort, adland";
            ecSelectZusJoin = DDTabJoin.InnerJoin_Lief_Adressen;
        }
    }

    /// <summary>
    /// Gets its writer from DDFactoryWrite with the optional filter value, and adds article number,
    /// name and id columns from ael.
    /// </summary>
    internal sealed class DDRaelqual : DDR000 {

        public DDRaelqual(string cFilterWert = "") : base() {
            ecDbTabName = "aelqual";
            IDDWriteInit oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert);
            fInit(oDDWrite);
            ecSelectZusFields = "aranummer, arben, aridnr";
            ecSelectZusTables = "ael";
            ecSelectZusJoin = DDTabJoin.InnerJoin_Aelqual_Ael;
        }

        /// <summary>
        /// The call new DDRaelqual() binds here and passes an empty filter.
        /// </summary>
        public DDRaelqual() : this("") {
        }
    }

    internal sealed class DDRhdbea : DDR000 {
        /// <summary>
        /// onlyActive is stored in ecParamFilterWert before the writer is created and fInit runs.
        /// </summary>
        public DDRhdbea(string onlyActive) : base() {
            ecParamFilterWert = onlyActive;
            ecDbTabName = "hdbea";
            IDDWriteInit oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName);
            fInit(oDDWrite);
            ecGetNameFeld = "kobname";
            ecSelectZusFields = DDTabIsnull.Kobea_KobnamePlus;
            ecSelectZusTables = "kobea";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Hdbea_Kobea;
        }

        /// <summary>
        /// Default filter value is "0".
        /// </summary>
        public DDRhdbea() : this("0") {
        }
    }

    internal sealed class DDRkassprot : DDR000 {

        public enum KassenStatus {
            KasseOffen,
            Fuer_Tag_Woche,
            KasseGeschlossen,
        }

        public DDRkassprot() : base() {
            ecDbTabName = "kassprot";
            fInit(new DDWkassprot());
        }

        /// <summary>
        /// Returns true unless the newest protocol row for this register and client breaks the
        /// requested state. In weekly mode only weekdays are compared, so a row dated Monday of
        /// last week counts as current on any Monday.
        /// </summary>
        public DDretBool fKassenStatusPruefen(int nKasseNr, KassenStatus enumKassenStatusPruefen) {
            DDretBool RetVal = new DDretBool(true);
            bool bWeekBased = DDve._ve818KasseWochenAbschluss;
            string sWhere = $"kpknnummer = {SqlFuncString.CharExp(nKasseNr)} and kpmankey = {DDman.cAktiverMandant}";
            DDretDataTable oDWork = new DDretDataTable();

            if (enumKassenStatusPruefen == KassenStatus.KasseOffen || enumKassenStatusPruefen == KassenStatus.KasseGeschlossen) {
                // Status der aktuellen Kasse prüfen
                string cSqlKasse = $@"
SELECT TOP 1 kpclose, kpdatum
FROM {ecDbTabName} WITH(NOLOCK)
WHERE {sWhere}
ORDER BY kpdatum DESC, kpclose DESC
";
                oDWork = DDRFreeSelect.bSuchToDataTable(cSqlKasse);
                // A negative result is a query error and is passed back as the return value.
                if (oDWork < 0) {
                    RetVal = oDWork.fErrToRetBool();
                } else {
                    string errMessage = "";
                    var errNr = 0;
                    // Checks before closing. With no row the result stays true.
                    if (enumKassenStatusPruefen == KassenStatus.KasseGeschlossen && (int)oDWork > 0) {
                        // noch nicht abgeschlossen: closed nicht gesetzt und nicht mit Datum von heute?
                        DataRow oRow = oDWork.fGetDataTable().Rows[0];
                        DateTime dDatum = (DateTime)oRow["kpdatum"];
                        DayOfWeek iWeekdayDatum = dDatum.DayOfWeek;
                        DayOfWeek iWeekdayToday = DateTime.Today.DayOfWeek;
                        // Kasse wurde gestartet
                        if ((int)oDWork == 1 && (int)oRow["kpclose"] == 0 && (bWeekBased ? iWeekdayDatum == iWeekdayToday : dDatum == DateTime.Today)) {
                            errMessage = $"{(bWeekBased ? Resources._t1061_1_wochenstart_durchgefuehrt : Resources._t1061_tagesstart_durchgefuehrt)} {nKasseNr}";
                            RetVal = new DDretBool(false, errMessage, errMessage, 1061);
                            // Kasse wurde nicht abgeschlossen
                        } else if ((int)oRow["kpclose"] == 0 && (bWeekBased ? iWeekdayDatum != iWeekdayToday && dDatum < DateTime.Today : dDatum < DateTime.Today)) {
                            errMessage = $"{(bWeekBased ? Resources._t1070_1_kein_wochenabschluss : Resources._t1070_kein_tagesabschluss)} {nKasseNr}";
                            RetVal = new DDretBool(false, errMessage, errMessage, 1061);
                        }
                    } else if (enumKassenStatusPruefen == KassenStatus.KasseOffen) {
                        errMessage = $"{(bWeekBased ? Resources._t1060_1_kein_wochenstart : Resources._t1060_kein_tagesstart)} {nKasseNr}";
                        errNr = 1060;
                        if ((int)oDWork == 0) {
                            // gar nicht angelegt
                            RetVal = new DDretBool(false, errMessage, errMessage, errNr);
                        } else {
                            DataRow oRow = oDWork.fGetDataTable().Rows[0];
                            DateTime dDatum = (DateTime)oRow["kpdatum"];
                            DayOfWeek iWeekdayDatum = dDatum.DayOfWeek;
                            DayOfWeek iWeekdayToday = DateTime.Today.DayOfWeek;

                            // Kasse ist geschlossen
                            if ((int)oRow["kpclose"] == 1) {
                                // war geschlossen
                                if (bWeekBased) {
                                    if (iWeekdayDatum != iWeekdayToday && dDatum < DateTime.Today) {
                                        RetVal = new DDretBool(false, errMessage, errMessage, errNr);
                                    }
                                    // nicht heute geschlossen?
                                } else if (dDatum < DateTime.Today) {
                                    RetVal = new DDretBool(false, errMessage, errMessage, errNr);
                                }

                                // es wurde geschlosseen
                                if (RetVal && (bWeekBased ? iWeekdayDatum == iWeekdayToday : dDatum == DateTime.Today)) {
                                    errMessage = $"{(bWeekBased ? Resources._t1063_1_wochenabschluss_durchgefuehrt : Resources._t1063_kasse_bereits_geschlossen)} {nKasseNr}";
                                    RetVal = new DDretBool(false, errMessage, errMessage, 1063);
                                }
                            }
                            // Kasse ist geöffnet
                            if (RetVal && (int)oRow["kpclose"] == 0) {
                                // die offene war nicht vom aktuellen Tag
                                if (bWeekBased ? iWeekdayDatum != iWeekdayToday && dDatum < DateTime.Today : dDatum < DateTime.Today) {
                                    errMessage = $"{(bWeekBased ? Resources._t1070_1_kein_wochenabschluss : Resources._t1070_kein_tagesabschluss)} {nKasseNr}";
                                    RetVal = new DDretBool(false, errMessage, errMessage, 1063);
                                }
                            }
                        }
                    }
                }
            } else if (enumKassenStatusPruefen.Equals(KassenStatus.Fuer_Tag_Woche)) {
                throw new Exception("Diese Prüfung ist noch nicht implementiert!");
            }

            return RetVal;
        }
    }

    /// <summary>
    /// Adds article columns, with ararchiv cast to BIT, through an inner join on ael restricted to
    /// the active client.
    /// </summary>
    internal sealed class DDRkoaelparpro : DDR000 {
        public DDRkoaelparpro() : base() {
            ecDbTabName = "koaelparpro";
            fInit(new DDWkoaelparpro());
            ecSelectZusFields = "aranummer, arben, artyp, CAST(ararchiv as BIT) ararchiv ";
            ecSelectZusTables = "ael";
            ecSelectZusJoin = $"INNER JOIN ael with(nolock) on aridnr=bppidnr AND bppmankey = '{DDman.nAktiverMandant}'";
        }
    }

    internal sealed class DDRkobefe : DDR000 {
        /// <summary>
        /// filterValue1 is "id_array", for example "12_3", which gives kbfid 12 and kbfarray 3.
        /// With a single part, First and Last are the same number. Non-numeric parts throw while
        /// the WHERE is being built.
        /// </summary>
        public DDRkobefe(string filterValue1, string filterValue2) : base() {
            if (!string.IsNullOrWhiteSpace(filterValue1)) {
                var intValues = filterValue1.Split('_').Select(x => Convert.ToInt32(x));
                ecZusatzFilterWhere = $@"
kbfid = {SqlFuncString.CharExp(intValues.First())}
AND kbfarray = {SqlFuncString.CharExp(intValues.Last())}
AND kbfmankey = {DDman.nVoreinstellungen}";
            }

            // eFelder is adjusted only after fInit has run.
            fInit(new DDWkobefe());
            if (!string.IsNullOrWhiteSpace(filterValue2)) {
                // filterValue2 is "field_len_dec_search" and needs at least four parts, because
                // splitted[3] is always read. For example, "kbfnum_10_0_5" gives length 10, type
                // "I" (because the decimals are 0) and kbfnum LIKE '%5%'.
                var splitted = filterValue2.Split('_');
                string field = splitted[0];
                eFelder[field].enLen = Convert.ToInt32(splitted[1]);

                if (field == "kbfnum") {
                    eFelder[field].enDez = Convert.ToInt32(splitted[2]);
                    if (eFelder[field].enDez == 0) {
                        eFelder[field].ecTyp = "I";
                    }
                }
                if (!string.IsNullOrWhiteSpace(splitted[3])) {
                    // Trailing whitespace is trimmed and single quotes are doubled before the
                    // value is placed inside the LIKE literal.
                    string suchValue = splitted[3].TrimEnd(Array.Empty<char>()).Replace("'", "''");
                    if (!string.IsNullOrWhiteSpace(ecZusatzFilterWhere)) {
                        ecZusatzFilterWhere += " AND ";
                    }
                    ecZusatzFilterWhere = $"{ecZusatzFilterWhere}{field} LIKE '%{suchValue}%'";
                }
            }
        }

    }
}
