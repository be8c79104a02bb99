/*
 * Reads lookup values for a document editor and inserts, updates and deletes rows of the dokument
 * table. fSelect routes each key to a single-query lookup whose numeric inputs pass through
 * SqlZahl; unknown keys get an empty result that still has the dokument columns. Saving spans
 * several calls that share oTran and the _where field. WITHKEY sets _where. fSpeichern with key
 * BLOCK locks that row, and with any other key inserts a new row; both leave transaction
 * _cTranName open. fSpeichern with a DataRow and key SAVE then updates the row, commits or rolls
 * back, and disconnects, while fDelete uses its own connection and transaction.
 */
namespace pelveRel.CalneRio.CalneRioForView
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    using dnI18n;
    using zaldeTra;
    using DorteRex;

    /// <summary>
    /// StKDokument
    /// </summary>
    internal sealed class DDFVstdo : DDRFV000
    {
        /// <summary>
        /// Row filter shared between calls: set by GetTableWithPrimKey, used by the BLOCK lock and
        /// the SAVE update, and cleared after each SAVE.
        /// </summary>
        private string _where = "";

        /// <summary>
        /// StKDokument
        /// </summary>
        public DDFVstdo() { }

        /// <summary>
        /// Transaction opened by fSpeichern(key, parameter) and finished by the SAVE branch of
        /// fSpeichern(key, oRow); both must use this name.
        /// </summary>
        const string _cTranName = "Stdo_dokument_save";

        /// <summary>
        /// DDretDataTable
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="parameter">Sql Param</param>
        /// <returns>DDretDataTable</returns>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // Most lookups read only the first parameter. KDNR indexes parameter[0], so it needs
            // at least one, and with a single parameter KDNR and RGS pass the same value twice.
            return key switch
            {
                "PFAD" => GetPfad(parameter.FirstOrDefault()),
                "AEL" => GetAel(parameter.FirstOrDefault()),
                "Herst" => GetHersteller(parameter.FirstOrDefault()),
                "HDMAIN" => GetHdTitel(parameter.FirstOrDefault()),
                "WITHKEY" => GetTableWithPrimKey(),
                "KD" => GetKundenAdname2(parameter.FirstOrDefault()),
                "LF" => GetLiefAdname2(parameter.FirstOrDefault()),
                "KDNR" => GetBsKundenNr(parameter[0], parameter.LastOrDefault()),
                "LFNR" => GetLbLiefNr(parameter.FirstOrDefault()),
                "RGS" => GetLrLiefNr(parameter.FirstOrDefault(), parameter.LastOrDefault()),
                _ => GetDefaultEmptyTable()
            };
        }

        /// <summary>
        /// Zahl für den SQL-Ausdruck, ungültige Werte werden zu NULL
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>Zahl oder NULL</returns>
        private static string SqlZahl(string value) =>
            long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : "NULL";

        /// <summary>
        /// DDretDataTable
        /// </summary>
        /// <param name="aridnr">aridnr</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetAel(string aridnr) => DDRFreeSelect.bSuchToDataTable(
            $"SELECT artyp, arben FROM ael WITH(NOLOCK) WHERE ael.aridnr = {SqlZahl(aridnr)} ORDER BY aridnr", "");

        /// <summary>
        /// DDretDataTable
        /// </summary>
        /// <param name="lfNr">lfNr</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetLiefAdname2(string lfNr)
        {
            // SqlZahl turns the number into invariant digits, accepting surrounding blanks and a
            // sign (" 42" gives 42), and anything unparsable, including null, into NULL; since =
            // NULL matches no row under default ANSI_NULLS, a bad number yields an empty result
            // instead of a syntax error. The lookup is limited to the active client
            // nAktiverMandant.
            var sqlAus = $@"
SELECT adname2, lfmankey FROM lief with(nolock)
 {DDTabJoin.InnerJoin_Lief_Adressen}
 WHERE lfnummer = {SqlZahl(lfNr)}
 and lfmankey = {ExeStart.DDman.nAktiverMandant}
";
            return DDRFreeSelect.bSuchToDataTable(sqlAus, "");
        }

        /// <summary>
        /// DDretDataTable
        /// </summary>
        /// <param name="kdNr">kdNr</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetKundenAdname2(string kdNr)
        {
            // Same pattern as the supplier lookup, for a customer by kdnummer within the active
            // client.
            var sqlAus = $@"
SELECT adname2 FROM kunden with(nolock)
 {DDTabJoin.InnerJoin_Kunden_Adressen}
 WHERE kdnummer = {SqlZahl(kdNr)}
 and kdmankey = {ExeStart.DDman.nAktiverMandant}
";
            return DDRFreeSelect.bSuchToDataTable(sqlAus, "");
        }

        /// <summary>
        /// Lieferantennummer zu Lieferschein / Rechnung ermitteln
        /// </summary>
        /// <param name="tdoLrBelegNr">Lieferschein / Rechnung</param>
        /// <param name="belegArt">Beleg-Art</param>
        /// <returns>lrliefnr</returns>
        DDretDataTable GetLrLiefNr(string tdoLrBelegNr, string belegArt)
        {
            // Only the document number goes through SqlZahl; the document type is quoted by
            // CharExp, and the client uses the string form cAktiverMandant.
            var sqlAus = @"
 SELECT lrliefnr 
 FROM rechlk WITH(NOLOCK)
 WHERE lrbelegnr = " + SqlZahl(tdoLrBelegNr) + @"
 AND lrbelegtyp = " + SqlFuncString.CharExp(belegArt, false) + @"
 AND lrmankey = " + ExeStart.DDman.cAktiverMandant + @"
";
            return DDRFreeSelect.bSuchToDataTable(sqlAus, "");
        }

        /// <summary>
        /// Lieferantennummer zur Bestellung ermitteln
        /// </summary>
        /// <param name="sdolfbelid">Bestell-Id</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetLbLiefNr(string sdolfbelid)
        {
            // Unlike the supplier and customer lookups, this query is not restricted to a client.
            var sqlAus = "SELECT lbliefnr FROM bestlk WITH(NOLOCK) WHERE lbbelid = " + SqlZahl(sdolfbelid);
            return DDRFreeSelect.bSuchToDataTable(sqlAus, "");
        }

        /// <summary>
        /// Kundennummer zum Beleg ermitteln
        /// </summary>
        /// <param name="belegArt">belegArt</param>
        /// <param name="sdoKdBelid">sdoKdBelid</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetBsKundenNr(string belegArt, string sdoKdBelid)
        {
            // string.Contains tests for a substring, so "A" or "KL" select BESTKK and "R" selects
            // RECHKK; an empty string also counts as contained and selects BESTKK, and null
            // throws.
            string tab = "ABKLJ".Contains(belegArt) ? "BESTKK" : "RECHKK";
            string sql = "SELECT bskundennr FROM " + tab + " WITH(NOLOCK) WHERE aridnr = " + SqlZahl(sdoKdBelid);
            return DDRFreeSelect.bSuchToDataTable(sql, "");
        }

        /// <summary>
        /// Hersteller zur Artikel Id ermitteln
        /// </summary>
        /// <param name="aridnr">aridnr</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetHersteller(string aridnr)
        {
            string sql = "SELECT arkzselekt FROM ael WITH(NOLOCK) WHERE aridnr = " + SqlZahl(aridnr);
            return DDRFreeSelect.bSuchToDataTable(sql, "");
        }

        /// <summary>
        /// Titel anhand der Hauptdatennummer / Artikel-Basis ermitteln
        /// </summary>
        /// <param name="hdnummer">hdnummer</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetHdTitel(string hdnummer)
        {
            // Only rows with hdhist = 0 are read.
            string sql = "SELECT hdtitel FROM hdmain WITH(NOLOCK) WHERE hdnummer = " + SqlZahl(hdnummer) + " AND hdhist = 0";
            return DDRFreeSelect.bSuchToDataTable(sql, "");
        }

        /// <summary>
        /// Sicsuche nach 'dointnr'
        /// </summary>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetTableWithPrimKey()
        {
            // An unparsable or empty first search term leaves intnr at 0, so _where becomes
            // "dointnr = 0"; ecSuchbegriffe needs at least one entry.
            int.TryParse(ecSuchbegriffe[0], out var intnr);
            // Kept in _where so a later BLOCK locks, and the SAVE updates, exactly this row.
            _where = $"dointnr = {intnr}";
            var dt = DDRFreeSelect.bSuchToDataTable("SELECT * FROM dokument WITH(NOLOCK) WHERE " + _where, "");
            return dt;
        }

        /// <summary>
        /// Leere Tabelle zurückgeben, wenn key nicht implementiert ist.
        /// </summary>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetDefaultEmptyTable() => DDRFreeSelect.bSuchToDataTable("SELECT * FROM dokument WITH(NOLOCK) WHERE 1 = 2", "");

        /// <summary>
        /// Pfad aus der Tabelle kokatdo.
        /// </summary>
        /// <param name="tmakat">tmakat</param>
        /// <returns>DDretDataTable</returns>
        DDretDataTable GetPfad(string tmakat)
        {
            // The catalogue key is quoted as a string, and the client comes from cKatDokumente.
            string sql = "SELECT kapfad FROM kokatdo WITH(NOLOCK)" +
                " WHERE kakat = " + SqlFuncString.CharExp(tmakat, false) +
                " AND kamankey = " + ExeStart.DDman.cKatDokumente;
            return DDRFreeSelect.bSuchToDataTable(sql, "");
        }

        /// <summary>
        /// hDelete
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="parameter">Sql Param</param>
        /// <returns>DDretBool</returns>
        public override DDretBool fDelete(string key, params string[] parameter)
        {
            // Uses its own BfSqlWrite rather than the shared oTran, so it needs no prior BLOCK or
            // insert call.
            var t = new BfSqlWrite("oTran");
            var ret = t.bConnect();
            if (ret)
            {
                // A missing or non-numeric parameter becomes NULL, so both deletes match no row.
                var sIntnr = SqlZahl(parameter.FirstOrDefault());
                ret = t.bTranBegin("Stdo_dokument_dokunt_Delete");
                if (ret)
                {
                    // Both deletes run in one batch inside one transaction, so the dokument row
                    // and the dokunt rows with the same number go together or not at all.
                    var sqlTab = @"
 DELETE FROM dokument WHERE dointnr = " + sIntnr + @"
 DELETE FROM dokunt WHERE dnnummer = " + sIntnr + @"
";
                    // SQL-Ausdruck übergeben
                    ret = t.bSql(sqlTab, false);
                    // Commit on success, rollback otherwise; the disconnect follows in both cases.
                    if ((bool)ret)
                        ret = t.bTranCommit("Stdo_dokument_dokunt_Delete");
                    else
                        t.bTranRollback("Stdo_dokument_dokunt_Delete");

                    t.bDisConnect();
                }
            }
            return ret;
        }

        /// <summary>
        /// fSpeichern
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="parameter">Sql Param</param>
        /// <returns>DDretBool</returns>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool ret;
            // BLOCK connects, opens _cTranName and locks the dokument rows matching _where, then
            // returns with the transaction still open for SAVE to finish. _where must be set first
            // by WITHKEY.
            if (key == "BLOCK")
            {
                ret = oTran.bConnect();
                if (ret)
                    ret = oTran.bTranBegin(_cTranName);
                if (ret)
                    ret = oTran.bLock("dokument", _where, null, false, false);
                return ret;
            }

            // Any other key creates a new document row.
            ret = oTran.bConnect();
            if (ret)
                ret = oTran.bTranBegin(_cTranName);

            if (ret)
            {
                // Only entry date, workstation, entry time and client are set here; the SAVE
                // update fills the remaining columns.
                var insert = $@"
 INSERT INTO dokument 
 (doeingabe, dowsname, dowszeit, domankey)
 VALUES(
 {DDsql.fSysDateC(false)},
 {SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)},
 {DDsql.fSysTimeC(false)},
 {ExeStart.DDman.nAktiverMandant})
";
                // On success the new id is returned as text in ecZusatzText and the transaction
                // stays open for SAVE, which falls back to dointnr = DokInfo[5] when _where is
                // empty.
                var identity = oTran.fInsertUndGetIdentity(insert);
                if (identity.elOk)
                {
                    if ((bool)ret)
                    {
                        ret.ecZusatzText = $"{identity.enIntValue}";
                    }
                    else
                    {
                        oTran.bTranRollback(_cTranName);
                        oTran.bDisConnect();
                    }
                }
                else
                {
                    // On insert failure the transaction is rolled back, the connection closed, and
                    // the error details copied from the insert result into ret.
                    oTran.bTranRollback("Stdo_dokument_Insert");
                    oTran.bDisConnect();
                    ret.ecMessage = identity.ecMessage;
                    ret.elOk = identity.elOk;
                    ret.eExeption = identity.eExeption;
                    ret.enMessageId = identity.enMessageId;
                    ret.ecExceptionSource = identity.ecExceptionSource;
                }
            }
            return ret;
        }

        /// <summary>
        /// fSpeichern
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="oRow">Sql oRow</param>
        /// <returns>DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            // Keys other than SAVE return false without touching the transaction.
            DDretBool ret = new(false);
            if (key == "SAVE")
            {
                // Zusatzinfos aus ExtendetProperties
                var dokInfo = new[] { "", "", "", "", "", "0" };
                // DokInfo must be a string array of at least six entries whose sixth is an
                // integer; without it the defaults give empty texts and row id 0.
                if (oRow.Table.ExtendedProperties.Contains("DokInfo")
                    && oRow.Table.ExtendedProperties["DokInfo"] is string[] extProp)
                {
                    dokInfo = extProp;
                }

                string sekdnr = dokInfo[0];
                string sekdbeltyp = dokInfo[1];
                string selfnummer = dokInfo[2];
                string selfbeltyp = dokInfo[3];
                string selrbelegtyp = dokInfo[4];
                int nrowid = int.Parse(dokInfo[5]);

                // Example: with tdoKatAr 5 and cbkatwahl 2, dokatarnr becomes 3; with tdoKatAr 0
                // it is 0.
                int nKatArNr = oRow.GetInt("tdoKatAr") > 0 ? oRow.GetInt("cbkatwahl") + 1 : 0;
                // cbArkey is an index into the keys of the _ahPosArt list; key "K" is stored as
                // "A" in dokenn.
                string posArt = DDlistCap.ListStringKeysForListCaption["_ahPosArt"].ElementAt(oRow.GetInt("cbArkey"));
                var sql = $@"
 UPDATE dokument 
 SET donummer = {SqlFuncString.CharExp(oRow.GetStringTrimmed("tmanummer"), false)},
 updtime = default,
 doletztaen = {DDsql.fSysDateC(false)},
 dodatei = {SqlFuncString.CharExp(oRow.GetStringTrimmed("tmaname"), false)},
 dopfad = {SqlFuncString.CharExp(sekdnr, false)},
 dokat = {SqlFuncString.CharExp(oRow.GetString("tmakat"), false)},
 dodatum = {SqlFuncString.CharExp(oRow.GetDateTime("tdoDatum"), false)},
 dokdnummer = {oRow.GetInt("tnummerkd")},
 dokdbeltyp = {SqlFuncString.CharExp(sekdbeltyp, false)},
 dokdbelnr = {oRow.GetInt("tdoKdBeleg")},
 dokdbelid = {oRow.GetInt("sdoKdBelid")},
 dolfnummer = {oRow.GetInt("tnummerlf")},
 dolfbeltyp = {SqlFuncString.CharExp(selfnummer, false)},
 dolfbelnr = {oRow.GetInt("tdoLfBeleg")},
 dolfbelid = {oRow.GetInt("sdoLfBelid")},
 dolrbelegtyp = {SqlFuncString.CharExp(selfbeltyp, false)},
 dolrbelegnr = {SqlFuncString.CharExp(oRow.GetString("tdoLrBelegNr"), false)},
 dokenn = {SqlFuncString.CharExp(posArt == "K" ? "A" : posArt, false)},
 doidnr = {oRow.GetInt("aranummer")},
 doherst = {SqlFuncString.CharExp(oRow.GetString("tdoHerst"), false)},
 dokatkd = {SqlFuncString.CharExp(oRow.GetString("tdoKatKd"), false)},
 dokatlf = {SqlFuncString.CharExp(oRow.GetString("tdoKatLf"), false)},
 dokatar = {SqlFuncString.CharExp(oRow.GetString("tdoKatAr"), false)},
 dokatarnr = {nKatArNr},
 dobem = {SqlFuncString.CharExp(oRow.GetString("tdoBem"), false)},
 doddatum = {SqlFuncString.CharExp(oRow.GetDateTime("sDdatum"), false)},
 dosuchen = {SqlFuncString.CharExp(oRow.GetBool("tdoSuchen"))},
 doonline = {SqlFuncString.CharExp(oRow.GetBool("tdoOnline"))},
 doonlstat = {SqlFuncString.CharExp(oRow.GetBool("tdoOnlStat"))},
 dohdnummer = {oRow.GetInt("thdnummer")},
 doprojekt = {SqlFuncString.CharExp(oRow.GetString("tprojekt"), false)}
";
                // selrbelegtyp is appended verbatim after a comma, so it must be a complete
                // "column = value" assignment.
                if (!string.IsNullOrWhiteSpace(selrbelegtyp))
                    sql += $", {selrbelegtyp} ";

                // Without a WITHKEY selection, the row id from DokInfo identifies the row, e.g. id
                // 17 gives dointnr = 17.
                if (string.IsNullOrWhiteSpace(_where))
                    _where = $"dointnr = {nrowid}";
                sql += " WHERE " + _where;

                ret = oTran.bSql(sql, false);
                // Cleared right after the update whatever its outcome, so the next save does not
                // reuse the old filter.
                _where = "";
                // Commits or rolls back the transaction opened by BLOCK or by the insert, then
                // disconnects, so SAVE needs one of those calls first on the same oTran.
                if ((bool)ret)
                    ret = oTran.bTranCommit(_cTranName);
                if (!(bool)ret)
                    oTran.bTranRollback(_cTranName);

                oTran.bDisConnect();
            }
            return ret;
        }
    }
}
