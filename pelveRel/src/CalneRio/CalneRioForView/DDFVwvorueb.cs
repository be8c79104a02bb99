/*
 * Loads the wvor rows for the global number ExeStart.DDwsglob._wsglobbnummer (the current number),
 * writes edited rows back, and keeps that number's link in wvorbea up to date. fSelect runs two
 * queries. The first gets the rows with titles and kobea names joined in. The second gets the
 * wvorbea link, whose name and number become extended properties. fSelect then fills computed
 * columns and collects Kennzeichen lists, which also fills the shared _wvorlage.
 * fSpeichern(DataRow) relies on cWvor and _wvorlage from an earlier fSelect and sends its UPDATEs
 * and optional copy INSERT as one batch. The other overloads add or remove the wvorbea link or
 * delete one row, each in a transaction on the inherited oTran, which is connected and
 * disconnected per call.
 */
using pelveRel.DDFactory;
using pelveRel.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    /// <summary>
    /// Gets oTran and the field definitions from the base class; the constructor must set
    /// aSqlTabellen, or SetExtendedProp in fSelect throws.
    /// </summary>
    internal sealed class DDFVwvorueb : DDRFV000
    {
        /// <summary>
        /// Result of the last fSelect call. fSpeichern(DataRow) takes wvnummer, document, contact
        /// and name data for copies from it, so fSelect must have run on this instance before a row
        /// with xvvon set is saved.
        /// </summary>
        private DDretDataTable cWvor;

        /// <summary>
        /// Kennzeichen values collected by GetKennzeichenIndex across all rows of every fSelect
        /// call, in load order, capped at 25 entries and never cleared. fSpeichern(DataRow) turns
        /// the row's xkenn index back into the wvkenn text through this list.
        /// </summary>
        private readonly List<string> _wvorlage = new List<string>();

        /// <summary>
        /// Serves both as the transaction name and as the table name given to bLock.
        /// </summary>
        private const string _cTranName = "wvor";
        public DDFVwvorueb()
        {
            // Setting aSqlTabellen prepares the base class's lazy field definitions; the
            // lower-case fffelder matches the base check case-insensitively, so it is not appended
            // a second time.
            aSqlTabellen = new[] {
                "WVOR", "WVORBEA", "KOBEA", "HDSTATUS", "HDACTION", "HDPRIO",
                "fffelder"
            };
        }
        /// <summary>
        /// key and parameter are not read; the rows depend only on the current number and
        /// ExeStart.DDman.cBearbeiter.
        /// </summary>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            string wsglobbnummer = SqlFuncString.CharExp(ExeStart.DDwsglob._wsglobbnummer);
            // Selects rows where the current number owns the entry, or is wbvnummer in a wvorbea
            // row whose wbbnummer is the owner. Missing titles and names become blanks of fixed
            // width. xBelBez, xArtypAranummer and xkenn are placeholders that the loop below
            // fills.
            string cSql = $@"
 SELECT wvor.*,
 case when wvbeltyp = ' ' then {SqlFuncString.CharExp(10.ToString(), false)}
 else wvbeltyp + STR(wvbelnr, {SqlFuncString.CharExp(9)}) end as xBeleg,
 wvname as xName,
 ISNULL(hpstitel, SPACE(40)) as hpstitel,
 ISNULL(hpatitel, SPACE(40)) as hpatitel,
 ISNULL(hpptitel, SPACE(40)) as hpptitel,
 isnull(kobea_A.kobname, space({20})) as xBname,
 isnull(kobea_B.kobname, space({20})) as xVonName,
 SPACE(30) as xBelBez,
 SPACE(30) as xArtypAranummer,
 CAST(0 AS int) AS xkenn
 FROM wvor WITH(NOLOCK)
 LEFT JOIN wvorbea WITH(NOLOCK) on wbbnummer = wvbnummer
 LEFT JOIN kobea as kobea_A WITH(NOLOCK) on kobea_A.kobnummer = wvbnummer and kobea_A.kobmankey = {ExeStart.DDman.cBearbeiter}
 LEFT JOIN kobea as kobea_B WITH(NOLOCK) on kobea_B.kobnummer = wvvon and kobea_B.kobmankey = {ExeStart.DDman.cBearbeiter}
 LEFT JOIN hdstatus WITH(NOLOCK) ON hpstatus = wvstatus
 LEFT JOIN hdaction WITH(NOLOCK) ON hpaction = wvaktion
 LEFT JOIN hdprio WITH(NOLOCK) ON hpprio = wvprio
 WHERE (wvbnummer = {wsglobbnummer}  or wbvnummer = {wsglobbnummer})
 ORDER BY wvam, wvum, wvid
";

            this.cWvor = DDRFreeSelect.bSuchToDataTable(cSql, "");

            // Second query: the wvorbea rows whose wbbnummer is the current number, with the kobea
            // name of the linked wbvnummer.
            cSql = @"
 SELECT wbvnummer,
 isnull(kobname, " + SqlFuncString.CharExp(new string(' ', 20), false) + @") as kobname
 FROM wvorbea WITH(NOLOCK)
 LEFT JOIN kobea WITH(NOLOCK) on kobnummer = wbvnummer and kobmankey = " + ExeStart.DDman.cBearbeiter + @"
 WHERE wbbnummer = " + SqlFuncString.CharExp(ExeStart.DDwsglob._wsglobbnummer) + @"
";
            var aResult = DDRFreeSelect.bSuchToDataTable(cSql, "");
            if (aResult.elOk && aResult.DataTable.Rows.Count > 0)
            {
                // When several links exist only the first row is used; its name goes into the
                // caption text and its number, as a string, into the vertreter property.
                var row = aResult.fGetTopOne();
                string cVertreter = row.Field<string>("kobname");
                int nVertreter = row.Field<int>("wbvnummer");
                this.cWvor.DataTable.ExtendedProperties.Add("captionForView", " (" + dnI18n.Properties.Resources._twtvertretung + ") " + cVertreter);
                this.cWvor.DataTable.ExtendedProperties.Add("vertreter", nVertreter.ToString());
            }
            // Columns the query does not return, added before the row check. Name lookup on
            // DataRow ignores case when there is no exact match, so fSpeichern's "xwvam", "xwvum"
            // and "xvvon" find these columns.
            this.cWvor.DataTable.AddNewColumnWithDefault("xVonbearbeiter", typeof(string));
            this.cWvor.DataTable.AddNewColumnWithDefault("xWvum", typeof(string));
            this.cWvor.DataTable.AddNewColumnWithDefault("xWvam", typeof(DateTime));
            this.cWvor.DataTable.AddNewColumnWithDefault("xVvon", typeof(int));
            this.cWvor.DataTable.AddNewColumnWithDefault("belegNr", typeof(string));
            if (cWvor.elOk && cWvor.DataTable.Rows.Count > 0)
            {
                foreach (DataRow oRow in cWvor.DataTable.AsEnumerable())
                {
                    // For wvnummer "K1" and wvname "Name" this gives "K1 - Name".
                    oRow["xArtypAranummer"] = oRow.Field<string>("wvnummer") + " - " + oRow.Field<string>("wvname");
                    // Short document name for type "V" and the row's wvbeltyp, followed by wvbelnr
                    // formatted by FormatNumberToString with width 9.
                    oRow["xBelBez"] = bfBelKalk.BelBez
                    (
                        "V",
                        oRow.Field<string>("wvbeltyp"),
                        " ", ""
                    ).BelegNameKurz
                     + oRow.Field<int>("wvbelnr").FormatNumberToString(9);
                    // wvvon and the kobea_B name (selected as xVonName) separated by three spaces.
                    oRow["xVonbearbeiter"] = $"{oRow.Field<int>("wvvon")}   {oRow.Field<string>("xvonname")}";
                    List<WvorArt> wvorArts = Wiedervorlage.AWvorArtDef(oRow.Field<string>("wvnummer"));
                    // wvkenn is trimmed at the end because GetKennzeichenIndex compares it with
                    // Equals against the list entries.
                    oRow["xkenn"] = GetKennzeichenIndex(wvorArts, oRow.GetStringEndTrimmed("wvkenn"));
                    // The row's full Kennzeichen map is stored under its wvid as key;
                    // ExtendedProperties.Add throws on a key already present, so each wvid may
                    // occur only once in the result.
                    cWvor.DataTable.ExtendedProperties.Add($"{oRow.Field<int>("wvid")}", Get_Kennzeichen(wvorArts));
                }
            }

            // Adds the field definitions and table name; when cWvor.elOk is false this is skipped.
            SetExtendedProp(this.cWvor);
            return cWvor;
        }

        /// <summary>
        /// key is not read. The UPDATE, the optional second UPDATE and the copy INSERTs go to the
        /// server as one batch in one transaction; a failing batch or commit is rolled back.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            DDretBool fOK = oTran.bConnect();

            // Runs before the SQL is built, so the statements below write the Kennzeichen text
            // rather than the index; xkenn must lie within _wvorlage, or the indexer throws.
            if (_wvorlage != null) { oRow["wvkenn"] = _wvorlage[oRow.GetInt("xkenn")]; }

            if (fOK == true)
            {
                fOK = oTran.bTranBegin(_cTranName);
                if (fOK == true)
                {
                    // The wvid row is locked before history and update. If connect, begin or lock
                    // fails, nothing below runs and the method only disconnects.
                    fOK = oTran.bLock(_cTranName, "wvid =" + oRow.Field<int>("wvid").CharExp(), null, false, false);
                }
            }
            if (fOK == true)
            {
                // Called while the stored row still holds its old values, since the UPDATE runs
                // only later in bSql.
                Historie.St_WvorHistory(oRow.Field<int>("wvid"));

                string cSql1 = @"UPDATE wvor";

                // wvam is read as a non-null DateTime, so DBNull in that column makes
                // Field<DateTime> throw.
                string cSql2 = @" SET wvbnummer = " + oRow.Field<int>("wvbnummer").CharExp()
                             + ", wvam = " + new DateTime?(oRow.Field<DateTime>("wvam")).CharExp(false)
                             + ", wvum = " + oRow.Field<string>("wvum").CharExp(false);

                // Shared by both UPDATE statements. It ends with the WHERE on wvid, sets wvneu to
                // 1 and the workstation to the current one, and resets updtime to its column
                // default.
                string cSql3 = @"
, wvkenn = " + oRow.Field<string>("wvkenn").CharExp(false) + @" --Check Valueliste vom cb_Art
, wvhinweis = " + oRow.Field<string>("wvhinweis").CharExp(false) + @"
, wvnotizen = " + oRow.Field<string>("wvnotizen").CharExp(false) + @"
, wvergebnis = " + oRow.Field<string>("wvergebnis").CharExp(false) + @"
, wvpertag = " + oRow.Field<int>("wvpertag").CharExp() + @"
, wvperwoche = " + oRow.Field<int>("wvperwoche").CharExp() + @"
, wvmo = " + oRow.Field<bool>("wvmo").CharExp() + @"
, wvdi = " + oRow.Field<bool>("wvdi").CharExp() + @"
, wvmi = " + oRow.Field<bool>("wvmi").CharExp() + @"
, wvdo = " + oRow.Field<bool>("wvdo").CharExp() + @"
, wvfr = " + oRow.Field<bool>("wvfr").CharExp() + @"
, wvsa = " + oRow.Field<bool>("wvsa").CharExp() + @"
, wvso = " + oRow.Field<bool>("wvso").CharExp() + @"
, wvneu = " + 1.CharExp() + @"
, wvfaellig = " + oRow.Field<DateTime?>("wvfaellig").CharExp(false) + @"
, wvbegin = " + oRow.Field<DateTime?>("wvbegin").CharExp(false) + @"
, wvend = " + oRow.Field<DateTime?>("wvend").CharExp(false) + @"
, wvaufwandp = " + oRow.Field<decimal>("wvaufwandp").CharExp() + @"
, wvaufwandf = " + oRow.Field<decimal>("wvaufwandf").CharExp() + @"
, wverled = " + oRow.Field<decimal>("wverled").CharExp() + @"
, wvstatus = " + ((int)oRow.Field<byte>("wvstatus")).CharExp() + @"
, wvaktion = " + ((int)oRow.Field<byte>("wvaktion")).CharExp() + @"
, wvprio = " + ((int)oRow.Field<byte>("wvprio")).CharExp() + @"
, wvmerkmal = " + oRow.Field<string>("wvmerkmal").CharExp(false) + @"
, wverstloe = " + oRow.Field<bool>("wverstloe").CharExp() + @"
, wvprivat = " + oRow.Field<bool>("wvprivat").CharExp() + @"
, wvwsname = " + ExeStart.DDdspath._dWorkStation.Trim().CharExp(false) + @"
, updtime = default
 WHERE wvid = " + oRow.Field<int>("wvid").CharExp() + @"
";

                string cSql = cSql1 + cSql2 + cSql3;
                DateTime? dAm = oRow.Field<DateTime?>("xwvam");

                // A valid xwvam adds a second UPDATE on the same wvid after the first one. Its
                // wvbnummer (the current number), and its wvam and wvum taken from xwvam and
                // xwvum, are therefore the values that remain.
                if (dAm.IsInvalidDateTime() == false) //Verirrte Datensätze mit verändertem Datum
                {
                    cSql2 = @" SET wvbnummer = " + ExeStart.DDwsglob._wsglobbnummer.CharExp()
                        + ", wvam = " + new DateTime?(oRow.Field<DateTime>("xwvam")).CharExp(false)
                        + ", wvum = " + oRow.Field<string>("xwvum").CharExp(false);
                    cSql = cSql + " " + cSql1 + cSql2 + cSql3;
                }

                if (oRow.Field<int>("xvvon") != 0) //neuer Datensatz an Person weitergeben
                {
                    // bisher uses the form " n,": one leading space and one trailing comma delimit
                    // each number.
                    var bisher = " " + oRow.Field<int>("xvvon") + ",";

                    if (oRow.Field<int>("wvbnummer") != 0) //eigene Nummer, falls dabei, entfernen
                    {
                        // The space and comma prevent partial matches. With xvvon 17 and wvbnummer
                        // 7, " 7," is not in " 17," and bisher stays; with wvbnummer 17, bisher
                        // becomes empty and no INSERT is built.
                        var eigeneNummer = $" {oRow.Field<int>("wvbnummer")},";
                        if (bisher.Contains(eigeneNummer))
                        {
                            bisher = bisher.Replace(eigeneNummer, string.Empty);
                        }
                    }

                    var insertCommands = string.Empty;
                    if (string.IsNullOrWhiteSpace(bisher) == false)
                    {
                        // The copies take customer, document and contact data from the row loaded
                        // by the last fSelect with the same wvid as the edited row. The inner loop
                        // uses up bisher on the first match, so later rows add nothing.
                        foreach (var item in cWvor.DataTable.AsEnumerable().Where(r => r.Field<int>("wvid") == oRow.Field<int>("wvid")))
                        {
                            string wvnummer = item.Field<string>("wvnummer");
                            string wvbeltyp = item.Field<string>("wvbeltyp");
                            int wvbelnr = item.Field<int>("wvbelnr");
                            int wvpalfdnr = item.Field<int>("wvpalfdnr");
                            string wvansprech = item.Field<string>("wvansprech");
                            string wvtelefon = item.Field<string>("wvtelefon");
                            string wvname = item.Field<string>("wvname");

                            // Takes the text up to each comma. For bisher " 17," the text " 17"
                            // parses to 17, since int.TryParse accepts leading white space, and
                            // bisher becomes empty, so the loop builds one INSERT.
                            while (string.IsNullOrWhiteSpace(bisher) == false)
                            {
                                char cKomma = ',';
                                int p = bisher.IndexOf(cKomma);
                                if (p == -1)
                                    break;

                                int.TryParse(bisher.Substring(0, p), out int nShowFor);

                                bisher = bisher.Substring(p + 1);

                                // Column list and values must stay in the same order: cSql2
                                // supplies wvbnummer, wvam and wvum, and cSql3 supplies the rest,
                                // starting with wvvon.
                                cSql1 =
                                    "\nINSERT INTO wvor\n" +
                                    " (wvbnummer, wvam, wvum, wvvon, wvkenn, wvnummer, wvbeltyp, wvbelnr, wvhinweis, wvnotizen, wvergebnis, wvwsname, wvwsdatum, wvwszeit, wvpertag,\n" +
                                    " wvperwoche, wvmo, wvdi, wvmi, wvdo, wvfr, wvsa, wvso, wvpalfdnr, wvansprech, wvtelefon, wvneu, wvmankey, wvname, wvfaellig, wvbegin,\n" +
                                    " wvend, wvaufwandp, wvaufwandf, wverled, wvstatus, wvaktion, wvprio, wvmerkmal, wvprivat, wverstloe)\n" +
                                    "VALUES";
                                cSql2 =
                                  "\n(" + nShowFor.CharExp() + ",\n" +
                                  new DateTime?(oRow.Field<DateTime>("wvam")).CharExp(false) + ",\n" +
                                  oRow.Field<string>("wvum").CharExp(false) + ",\n";
                                // The copy gets the current number as wvvon, wvneu 1, the active
                                // mandant as wvmankey, and fresh workstation date and time. The
                                // edited fields come from oRow, while wvnummer, document, contact
                                // and name come from the loaded row item.
                                cSql3 =
                                  "\n" + ExeStart.DDwsglob._wsglobbnummer.CharExp() + ",\n" +
                                  oRow.Field<string>("wvkenn").CharExp(false) + ", --Check ob richtig\n" +
                                  wvnummer.CharExp(false) + ",\n" +
                                  wvbeltyp.CharExp(false) + ",\n" +
                                  wvbelnr.CharExp() + ",\n" +
                                  oRow.Field<string>("wvhinweis").CharExp(false) + ",\n" +
                                  oRow.Field<string>("wvnotizen").CharExp(false) + ",\n" +
                                  oRow.Field<string>("wvergebnis").CharExp(false) + ",\n" +
                                  ExeStart.DDdspath._dWorkStation.Trim().CharExp(false) + ",\n" +
                                  DDsql.fSysDateC(false) + ",\n" +
                                  DDsql.fSysTimeC(false) + ",\n" +
                                  oRow.Field<int>("wvpertag").CharExp() + ",\n" +
                                  oRow.Field<int>("wvperwoche").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvmo").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvdi").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvmi").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvdo").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvfr").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvsa").CharExp() + ",\n" +
                                  oRow.Field<bool>("wvso").CharExp() + ",\n" +
                                  wvpalfdnr.CharExp() + ",\n" +
                                  wvansprech.CharExp(false) + ",\n" +
                                  wvtelefon.CharExp(false) + ",\n" +
                                  1.CharExp() + ",\n" +
                                  ExeStart.DDman.nAktiverMandant.CharExp() + ",\n" +
                                  wvname.CharExp(false) + ",\n" +
                                  oRow.Field<DateTime?>("wvfaellig").CharExp(false) + ",\n" +
                                  oRow.Field<DateTime?>("wvbegin").CharExp(false) + ",\n" +
                                  oRow.Field<DateTime?>("wvend").CharExp(false) + ",\n" +
                                  oRow.Field<decimal>("wvaufwandp").CharExp() + ",\n" +
                                  oRow.Field<decimal>("wvaufwandf").CharExp() + ",\n" +
                                  oRow.Field<decimal>("wverled").CharExp() + ",\n" +
                                  ((int)oRow.Field<byte>("wvstatus")).CharExp() + ",\n" +
                                  ((int)oRow.Field<byte>("wvaktion")).CharExp() + ",\n" +
                                  ((int)oRow.Field<byte>("wvprio")).CharExp() + ",\n" +
                                  oRow.Field<string>("wvmerkmal").CharExp(false) + ",\n" +
                                  oRow.Field<bool>("wvprivat").CharExp() + ",\n" +
                                  oRow.Field<bool>("wverstloe").CharExp() + ")\n";

                                string cInsert = cSql1 + cSql2 + cSql3;

                                if ((new DateTime?(oRow.Field<DateTime>("wvam"))).IsInvalidDateTime() == false
                                    && nShowFor == oRow.Field<int>("wvbnummer"))//verirrte Datensätze des eigenen Mitarbeiters anpassen
                                {
                                    cSql2 = "(" + ExeStart.DDwsglob._wsglobbnummer.CharExp() + ", " + new DateTime?(oRow.Field<DateTime>("wvam")).CharExp(false) + ", " + oRow.Field<string>("wvum").CharExp(false) + ",";
                                    cInsert = cInsert + " " + cSql1 + cSql2 + cSql3;
                                }

                                insertCommands = insertCommands + " " + cInsert;
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(insertCommands) == false)
                    {
                        cSql = cSql + " " + insertCommands;
                    }
                }
                // One call runs every gathered statement; commit follows only on success, and a
                // failed run or commit is rolled back.
                fOK = oTran.bSql(cSql);
                if (fOK == true)
                {
                    fOK = oTran.bTranCommit(_cTranName);
                }
                if (fOK == false) { oTran.bTranRollback(_cTranName); }
            }
            // Runs on every path, including a failed connect, begin or lock.
            oTran.bDisConnect();
            return fOK;
        }

        /// <summary>
        /// key is not read; parameter[0] must be present. Removes every wvorbea link whose
        /// wbbnummer is the current number and sets wvneu to 1 on the wvor rows of both the current
        /// number and parameter[0], in one transaction.
        /// </summary>
        public override DDretBool fDelete(string key, params string[] parameter)
        {
            DDretBool fOK = oTran.bConnect();
            if (fOK == true)
            {
                fOK = oTran.bTranBegin(_cTranName);
                if (fOK == true)
                {
                    string cSql = @"DELETE FROM wvorbea WHERE wbbnummer = " + ExeStart.DDwsglob._wsglobbnummer.CharExp() + @" ";
                    cSql = cSql + "UPDATE wvor set wvneu = 1 WHERE wvbnummer in(" + ExeStart.DDwsglob._wsglobbnummer.CharExp() + ", " + parameter[0].CharExp(false) + ")";
                    fOK = oTran.bSql(cSql);
                    if (fOK == true)
                    {
                        fOK = oTran.bTranCommit(_cTranName);
                    }
                    else { oTran.bTranRollback(_cTranName); }
                    oTran.bDisConnect();
                }
            }
            return fOK;
        }

        /// <summary>
        /// key is not read; parameter[0] is the number to link and must be present. It is passed
        /// through CharExp(false) and used in all three statements below.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool fOK = oTran.bConnect();
            if (fOK == true)
            {
                string nArbeiter = parameter[0].CharExp(false);
                fOK = oTran.bTranBegin(_cTranName);
                if (fOK == true)
                {
                    // Adds a wvorbea link with the current number as wbbnummer and parameter[0] as
                    // wbvnummer.
                    string cSql = @"
 INSERT INTO wvorbea (wbvnummer, wbbnummer)
 VALUES (
 " + nArbeiter + @",
 " + ExeStart.DDwsglob._wsglobbnummer.CharExp() + @")
";
                    // Then moves every link that pointed at the current number to the new one.
                    // With current 5 and parameter 9, a row with wbvnummer 5 becomes 9, while the
                    // row just inserted already holds 9 and stays.
                    cSql = cSql + @"
 UPDATE wvorbea
 SET wbvnummer = " + nArbeiter + @"
 WHERE wbvnummer = " + ExeStart.DDwsglob._wsglobbnummer.CharExp() + @"
";
                    cSql = cSql + @"
 UPDATE wvor
 set wvneu = 1
 WHERE wvbnummer in(" + ExeStart.DDwsglob._wsglobbnummer.CharExp() + ", " + nArbeiter + @")
";
                    fOK = oTran.bSql(cSql);
                    if (fOK == true)
                    {
                        fOK = oTran.bTranCommit(_cTranName);
                    }
                    else { oTran.bTranRollback(_cTranName); }
                    oTran.bDisConnect();
                }
            }
            return fOK;
        }

        /// <summary>
        /// key is not read; the row only supplies wvid.
        /// </summary>
        public override DDretBool fDelete(string key, DataRow oRow)
        {
            DDretBool fOK = oTran.bConnect();
            if (fOK == true)
            {
                fOK = oTran.bTranBegin(_cTranName);
                int nId = oRow.Field<int>("wvid");

                if (fOK == true)
                {
                    // Same lock-then-history order as in fSpeichern(DataRow), before the row is
                    // deleted.
                    fOK = oTran.bLock($"{_cTranName}", $"wvid IN ({nId})", null, false, false);
                    if (fOK == true)
                    {
                        Historie.St_WvorHistory(nId);
                    }
                }

                if (fOK == true)
                {
                    string cSql = $@"DELETE FROM wvor WHERE wvid = {nId}";

                    fOK = oTran.bSql(cSql);
                    if (fOK == true)
                    {
                        fOK = oTran.bTranCommit(_cTranName);
                    }
                }
            }

            // Any failed step, including the connect, leads to a rollback call, and disconnect
            // follows on every path.
            if (fOK == false) { oTran.bTranRollback(_cTranName); }
            oTran.bDisConnect();
            return fOK;
        }

        /// <summary>
        /// Returns the last position in wvorArts whose Kennzeichen equals kenn (ordinal
        /// comparison), or 0 when none matches. So no match and a match at position 0 give the same
        /// result: for "A", "B", "C" and kenn "B" the result is 1, and for kenn "X" it is 0. It
        /// also appends each Kennzeichen to _wvorlage while that list holds fewer than 25 entries.
        /// </summary>
        private int GetKennzeichenIndex(List<WvorArt> wvorArts, string kenn)
        {
            int nResult = 0;
            for (int i = 0; i < wvorArts.Count; i++)
            {
                if (_wvorlage.Count < 25)
                { _wvorlage.Add(wvorArts[i].Kennzeichen); }

                if (wvorArts[i].Kennzeichen.Equals(kenn))
                    nResult = i;
            }
            return nResult;
        }

        /// <summary>
        /// Maps each Kennzeichen to its Benennung and StammTyp; a repeated Kennzeichen in wvorArts
        /// makes Dictionary.Add throw.
        /// </summary>
        private static Dictionary<string, Tuple<string, string>> Get_Kennzeichen(List<WvorArt> wvorArts)
        {
            Dictionary<string, Tuple<string, string>> retDictionary = new Dictionary<string, Tuple<string, string>>();
            foreach (var wvorArt in wvorArts)
            {
                retDictionary.Add(wvorArt.Kennzeichen, new Tuple<string, string>(wvorArt.Benennung, wvorArt.StammTyp));
            }
            return retDictionary;
        }
    }
}
