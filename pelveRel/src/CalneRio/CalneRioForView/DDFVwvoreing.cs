/*
 * Loads, shows, creates, updates and deletes follow-up entries in table wvor, with their history
 * in xwvor, for the active mandant. GetList("art") sets _name and _stammTyp, and fSelect("hpinit")
 * fills the status, action and priority lookup tables. Later calls rely on that state: both
 * overloads of fSpeichern and GetList("status"/"action"/"prio") read it, so hpinit must have
 * succeeded before them. The row-based fSpeichern builds whole INSERT or UPDATE batches as text
 * and runs them through oTran. Update and delete run inside one named transaction and lock the
 * wvor row first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fenvoBex.Interfaces;
using pelveRel.Linq;
using ExeStart;
using static pelveRel.DDsql;
using static fenvoBex.Global;
using static pelveRel.DDRFreeSelect;

namespace pelveRel.CalneRio.CalneRioForView
{
    /// <summary>
    /// ''' WvorEdit
    /// </summary>
    sealed class DDFVwvoreing : DDRFV000, IListValueInit<string>
    {
        /// <summary>
        /// Each lookup table is filled by fSelect "hpinit" and stays null until then. The title is
        /// column 0 and the code is column 1. GetList shows column 0, and fSpeichern takes the code
        /// column from the row position the form picked.
        /// </summary>
        private DataTable _hpStatus;
        private DataTable _hpAction;
        private DataTable _hpPrio;

        /// <summary>
        /// Used as is for Update. In NEU with several stamm numbers it gets a counter suffix, such
        /// as wvoreing_speichern_1 and wvoreing_speichern_2.
        /// </summary>
        private const string _transname = "wvoreing_speichern";

        /// <summary>
        /// Set by GetList "art" to the passed display name, or else to a name looked up for file
        /// and contact; it is empty when no file or stamm type is known. Update writes it to
        /// wvname, and NEU uses it as the own name when no stamm type list is given.
        /// </summary>
        private string _name;
        /// <summary>
        /// Taken from the file row in GetList "art". The parameter overload of fSpeichern maps it
        /// to a control code and does nothing while it is empty.
        /// </summary>
        private string _stammTyp;

        public DDFVwvoreing()
        {
            // Table names kept in the inherited aSqlTabellen for this view.
            aSqlTabellen = new string[] { "WVOR", "WVORBEA", "KOBEA", "HDSTATUS", "HDACTION", "HDPRIO", "fffelder" };
        }

        /// <summary>
        /// Fixed keys each run one query and return its result. Any other key branches on
        /// ecSuchbegriffe[0] instead. rc stays null for a successful "hpinit", for "NEU" and when
        /// no branch assigns it, so callers must allow a null result.
        /// </summary>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            DDretDataTable rc = null;

            if (key == "VK")
            {
                // The source table depends on whether parameter[0] occurs in "ABKLJ". For example,
                // "A" reads bestkk and "R" reads rechkk. parameter[1] goes into the SQL unquoted,
                // so it must be a number.
                var field = "ABKLJ".Contains(parameter[0]) ? "bestkk" : "rechkk";

                string _tsql = $@"
 SELECT bskundennr, bspalfdnr
 FROM {field}
 WHERE bsbelnr = {parameter[1]}
 and bsbeltyp = {SqlFuncString.CharExp(parameter[0])}
 and bsmankey = {ExeStart.DDman.nAktiverMandant}
";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "EK")
            {
                string _tsql = $@"
 SELECT lbliefnr, lbpalfdnr
 FROM bestlk WITH(NOLOCK)
 WHERE lbbelnr = {parameter[1]} 
 and lbbeltyp = {SqlFuncString.CharExp(parameter[0])} 
 and lbmankey = {ExeStart.DDman.nAktiverMandant}
";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "tmpWvor")
            {
                // parameter[0] is the table name and parameter[1] a complete WHERE condition, both
                // inserted into the statement as given.
                string _tsql = $@"SELECT * FROM {parameter[0]} WITH(NOLOCK) WHERE {parameter[1]}";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "tmpXWvor")
            {
                // Reads the history of entry parameter[0] with status and action titles. ISNULL
                // turns a missing title into 40 spaces, and the cast cuts wvergebnis to 254
                // characters for xErgebnis.
                string _tsql = $@"
 SELECT xsatzid, wvwsname, xuser, xtime, updtime, wvergebnis,
 cast(wvergebnis as char(254)) as xErgebnis,
 ISNULL(hpstitel, SPACE(40)) as hpstitel,
 ISNULL(hpatitel, SPACE(40)) as hpatitel
 FROM xwvor WITH(NOLOCK)
 LEFT JOIN hdstatus WITH(NOLOCK) ON hpstatus = wvstatus
 LEFT JOIN hdaction WITH(NOLOCK) ON hpaction = wvaktion
 WHERE wvid = {parameter[0]}
";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "KOBEA")
            {
                // Reads kobwvmaxt for number parameter[0] within the active mandant.
                string _tsql = $@"
 SELECT kobwvmaxt
 FROM kobea WITH(NOLOCK)
 WHERE kobnummer = {parameter[0]}
 and kobmankey = {ExeStart.DDman.nAktiverMandant}
";
                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "tmpWvCount")
            {
                // Counts the entries of person parameter[0] per due date from date parameter[1]
                // onward, in date order. Three entries due on the same day give one row with
                // xCount 3.
                string _tsql = $@"
 SELECT wvfaellig, count(*) as xCount
 FROM wvor WITH(NOLOCK)
 WHERE wvbnummer = {parameter[0]}
 and wvfaellig >= {SqlFuncString.CharExp(parameter[1])}
 GROUP by wvfaellig
 ORDER by wvfaellig
";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "stdtxtk")
            {
                // With no parameters, text becomes "0" and kz becomes empty. With one parameter,
                // both read the same value. In the WHERE clause AND binds before OR, so a row
                // matches on txtyp plus txkz, or on TXTITEL alone.
                var text = parameter.FirstOrDefault() ?? "0";
                var kz = parameter.LastOrDefault() ?? "";

                var _tsql = $@"
 SELECT tx
 FROM stdtxtk WITH(NOLOCK) 
 WHERE txtyp = {text} and txkz = {SqlFuncString.CharExp(kz)} or TXTITEL = {SqlFuncString.CharExp(kz)}
";

                rc = bSuchToDataTable(_tsql);
            }
            else if (key == "hpinit")
            {
                // Loads the three lookups in order, each sorted by its order column, and loads
                // each one only if the one before succeeded. The first failed result is returned;
                // after full success rc stays null and the data sits in the fields.
                string _tsql = "SELECT hpstitel, hpstatus FROM hdstatus WITH(NOLOCK) ORDER BY hpsorder";

                var _dr = bSuchToDataTable(_tsql, "notizneu_hdstatus");
                if(_dr.elOk)
                {
                    _hpStatus = _dr.fGetDataTable();

                    _tsql = "SELECT hpatitel, hpaction FROM hdaction WITH(NOLOCK) ORDER BY hpaorder";

                    var _de = bSuchToDataTable(_tsql, "notizneu_hdAction");
                    if(_de.elOk)
                    {
                        _hpAction = _de.fGetDataTable();

                        _tsql = "SELECT hpptitel, hpprio FROM hdprio WITH(NOLOCK) ORDER BY hpporder";

                        var _df = bSuchToDataTable(_tsql, "notizneu_hdPrio");
                        if(_df.elOk)
                        {
                            _hpPrio = _df.fGetDataTable();
                        }
                        else
                        {
                            rc = _df;
                        }
                    }
                    else
                    {
                        rc = _de;
                    }
                }
                else
                {
                    rc = _dr;
                }
            }
            else
            {
                // ecSuchbegriffe[0] selects the case. "NEU" loads nothing, "ANZHIST" reads one
                // history row by xsatzid, and any other value reads the current wvor row together
                // with its history.
                var key1 = ecSuchbegriffe[0];

                if (key1 != "NEU")
                {
                    // The record number of the current entry, used as wvid or as xsatzid depending
                    // on the case.
                    int wvid = Wvor.Value.Recno;

                    string _tsql = key1 == "ANZHIST" ? $"SELECT * FROM xwvor WITH(NOLOCK) WHERE xsatzid = {wvid}" : $"SELECT * FROM wvor WITH(NOLOCK) WHERE wvid = {wvid}";

                    var dr = bSuchToDataTable(_tsql);

                    if(key1 != "ANZHIST")
                    {
                        // The history query runs only when the current row exists. Otherwise the
                        // raw result of the first query is returned.
                        if(dr.elOk && dr.fGetTopOne() != null)
                        {
                            var oRow = dr.fGetTopOne();

                            _tsql = $@"
 SELECT xsatzid, wvwsname, xuser, xtime, updtime, wvergebnis,
 cast(wvergebnis as char(254)) as xErgebnis,
 ISNULL(hpstitel, SPACE(40)) as hpstitel,
 ISNULL(hpatitel, SPACE(40)) as hpatitel
 FROM xwvor WITH(NOLOCK)
 LEFT JOIN hdstatus WITH(NOLOCK) ON hpstatus = wvstatus
 LEFT JOIN hdaction WITH(NOLOCK) ON hpaction = wvaktion
 WHERE wvid = {wvid}
";

                            rc = bSuchToDataTable(_tsql);
                            if (rc.elOk)
                            {
                                // Adds the current state as an extra history line with xsatzid
                                // 999999999 and empty titles. Sorted descending, it comes first as
                                // long as real history ids stay below that number.
                                rc.DataTable.Insert("xsatzid, updtime, wvwsname, wvergebnis, xErgebnis, hpstitel, hpatitel",
                                    new object[]{999999999,
                                    oRow.GetDateTime("updtime"),
                                    oRow.GetString("wvwsname"),
                                    oRow.GetString("wvergebnis"),
                                    oRow.GetString("wvergebnis"),
                                    "",
                                    ""
                            });
                                // Sorting through DefaultView and ToTable yields a new table, and
                                // that new table replaces the result's table.
                                var _dv = rc.DataTable.DefaultView;
                                _dv.Sort = "xsatzid desc";
                                rc.DataTable = _dv.ToTable();

                                // The current wvor row is attached to the sorted table under
                                // "wvor", so the caller gets both the history and the live values.
                                rc.DataTable.ExtendedProperties.Add("wvor", oRow);

                                SetExtendedProp(rc);
                            }

                        }
                        else
                        {
                            // The query failed or found no row, so that result is passed on with
                            // the same extended properties.
                            rc = dr;
                            SetExtendedProp(rc);
                        }
                    }
                    else
                    {
                        rc = dr;
                        SetExtendedProp(rc);
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// "NEU" inserts entries for every recipient, and "Update" rewrites one entry and can add
        /// copies. Both read the lookup fields by row position, so fSelect "hpinit" must have run.
        /// Any other key returns false.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            var rc = new DDretBool(false);

            if (key == "NEU")
            {
                // In NEU, element 0 is the contact code and element 1 a comma-separated list of
                // stamm numbers. A missing property makes extProp null and the indexing throws.
                var extProp = oRow.Table.ExtendedProperties["EXTPROP_PARAMETER"] as string[];

                var kKzAnsprech = extProp[0];
                var kKzStammTyp = extProp[1];

                // Recipients are the ';'-separated numbers in libeawahl plus wvbnummer if not
                // already listed. For example, "12;15" with wvbnummer 20 gives 12, 15, 20, while
                // wvbnummer 15 gives 12, 15.
                var KontrollAnsprech = new List<string>();

                if (!oRow.IsFieldEmpty("libeawahl"))
                {
                    KontrollAnsprech = oRow.Field<string>("libeawahl").Split(';').ToList();
                }

                if(!oRow.IsFieldEmpty("wvbnummer"))
                {
                    var wvbnummer = oRow.Field<int>("wvbnummer").ToString();
                    if (!KontrollAnsprech.Contains(wvbnummer))
                    {
                        KontrollAnsprech.Add(wvbnummer);
                    }
                }

                string _tsql = "";
                string ichName = "";
                string andereNummer = "";

                // Each recipient adds one INSERT, sometimes two, to _tsql, separated by spaces.
                // Nothing runs until the loop ends.
                foreach (var KontrollAnsprech1 in KontrollAnsprech)
                {
                    // With no contact code both values are empty. With no stamm list they take the
                    // current entry's StammNr and _name. Otherwise they hold placeholders that are
                    // replaced for each stamm number after the loop.
                    if (string.IsNullOrWhiteSpace(kKzAnsprech))
                    {
                        ichName = "";
                        andereNummer = "";
                    }
                    else if (string.IsNullOrWhiteSpace(kKzStammTyp))
                    {
                        andereNummer = Wvor.Value.StammNr;
                        ichName = _name;
                    }
                    else
                    {
                        andereNummer = "%%%%KD%%%%";
                        ichName = "%%%%NN%%%%";
                    }

                    // A time of 0 becomes an empty string; any other value is written as its text.
                    var wvum = oRow.GetInt("wvum") == 0 ? "" : oRow.GetString("wvum");

                    var wvAnlegeFelderValues = GetInsertFields();

                    // The first three values are the recipient, wvam and wvum. The recipient goes
                    // through int.Parse, so a non-numeric entry in libeawahl throws.
                    var wvAnlegeFelderSyntax = $"({int.Parse(KontrollAnsprech1)}, {oRow.GetDateTime("wvam").CharExp()}, {wvum.CharExp()},";

                    // The stored value is used directly as a zero-based row position, so 0 takes
                    // the first row's code. A position outside the table throws.
                    var wvstatus = _hpStatus.Rows[oRow.GetInt("wvstatus")].Field<int>("hpstatus");
                    var wvaktion = _hpAction.Rows[oRow.GetInt("wvaktion")].Field<int>("hpaction");
                    var wvprio = _hpPrio.Rows[oRow.GetInt("wvprio")].Field<int>("hpprio");

                    var belegTyp = "";
                    var belegNr = 0;
                    var paLfdNr = 0;
                    var ansprechPartner = "";
                    var telefon = "";

                    if (!string.IsNullOrWhiteSpace(kKzAnsprech))
                    {
                        // The first character of BelegNr is the document type and the rest is
                        // parsed as its number. For example, "R1234" gives "R" and 1234, and a
                        // non-numeric rest leaves 0.
                        belegTyp = VFPToolkit.Strings.Left(Wvor.Value.BelegNr, 1);
                        if (Wvor != null && Wvor.Value.BelegNr.Length > 0)
                        {
                            int.TryParse(Wvor.Value.BelegNr.Substring(1), out belegNr);
                        }
                        paLfdNr = Wvor.Value.PaLfdNr;
                        ansprechPartner = Wvor.Value.Ansprech;
                        telefon = Wvor.Value.Telefon;
                    }

                    // These values must follow the column order in GetInsertFields from wvvon
                    // onward. wvneu is fixed at 1 and wvmankey is the active mandant.
                    var wvAnlegeNeu = $@"
{ExeStart.DDwsglob._wsglobbnummer},
{kKzAnsprech.CharExp()},
{andereNummer.CharExp()},
{belegTyp.CharExp()},
{belegNr},
{oRow.GetString("wvhinweis").CharExp()},
{oRow.GetString("wvnotizen").CharExp()},
{oRow.GetString("wvErgebnis").CharExp()},
{ExeStart.DDdspath._dWorkStation.CharExp()},
{fSysDateC()},
{fSysTimeC()},
{oRow.GetInt("wvpertag")},
{oRow.GetInt("wvperwoche")},
{oRow.GetBool("wvmo").CharExp()},
{oRow.GetBool("wvdi").CharExp()},
{oRow.GetBool("wvmi").CharExp()},
{oRow.GetBool("wvdo").CharExp()},
{oRow.GetBool("wvfr").CharExp()},
{oRow.GetBool("wvsa").CharExp()},
{oRow.GetBool("wvso").CharExp()},
{paLfdNr},
{ansprechPartner.CharExp()},
{telefon.CharExp()},
1,
{ExeStart.DDman.nAktiverMandant},
{ichName.CharExp()},
{oRow.GetDateTime("wvfaellig").CharExp()},
{oRow.GetDateTime("wvbegin").CharExp()},
{oRow.GetDateTime("wvend").CharExp()},
{oRow.Field<decimal>("wvaufwandp").CharExp()},
{oRow.Field<decimal>("wvaufwandf").CharExp()},
{oRow.Field<decimal>("wverled").CharExp()},
{wvstatus},
{wvaktion},
{wvprio},
{oRow.GetString("wvmerkmal").CharExp()},
{oRow.GetBool("wvprivat").CharExp()},
{oRow.GetBool("wverstloe").CharExp()})
";
                    string _syntax = wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;

                    //== Wenn gewünscht ist auch die Wiedervorlage beim Ansprechpartner abzulegen
                    if (!oRow.IsFieldEmpty("kontrolled") && int.Parse(KontrollAnsprech1) == oRow.Field<int>("wvbnummer"))
                    {
                        // Only for the recipient equal to wvbnummer, and only when kontrolled is
                        // set, a second copy goes to the workstation user _wsglobbnummer. It uses
                        // kontrolled and kontrollet as date and time and keeps every other value.
                        wvum = oRow.GetInt("kontrollet") == 0 ? "" : oRow.GetString("kontrollet");
                        wvAnlegeFelderSyntax = $"({ExeStart.DDwsglob._wsglobbnummer}, {oRow.Field<DateTime?>("kontrolled").CharExp()}, {wvum.CharExp()},";
                        _syntax = _syntax + " " + wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;
                    }

                    // Collects the statements of all recipients into one batch.
                    _tsql = _tsql + " " + _syntax;
                }

                if (string.IsNullOrWhiteSpace(kKzAnsprech) || string.IsNullOrWhiteSpace(kKzStammTyp))
                {
                    // Without placeholders, the batch runs once in its own transaction.
                    rc = oTran.bTranConnExecCommit(_tsql, _transname);
                }
                else
                {
                    // Each stamm number gets its own copy of the batch. For example, "100,200"
                    // runs two transactions, _1 and _2. The first failure is rolled back and ends
                    // the loop, and runs before it are not undone here.
                    var kontrollAnsprech = kKzStammTyp.Split(',').ToList();
                    int i = 1;

                    string _zuBeNamen;
                    var _tsqlVorlage = _tsql;

                    foreach (var ansprech1 in kontrollAnsprech)
                    {
                        _zuBeNamen = (string)Wiedervorlage.NameSuchen(kKzAnsprech, ansprech1);

                        // Each pass starts from the unchanged template. Every placeholder
                        // occurrence is replaced with the stamm number, then the own-name
                        // placeholder with the name looked up for it.
                        _tsql = VFPToolkit.Strings.StrTran(_tsqlVorlage, andereNummer, ansprech1);
                        _tsql = VFPToolkit.Strings.StrTran(_tsql, ichName, _zuBeNamen);

                        rc = oTran.bTranConnExecCommit(_tsql, _transname + "_" + i);
                        if(!(bool)rc)
                        {
                            oTran.bTranRollback(_transname + "_" + i);
                            break;
                        }
                        i++;
                    }

                    // Closes the connection once after all stamm numbers have run.
                    oTran.bDisConnect();
                }
            }
            else if (key == "Update")
            {
                var extProp = oRow.Table.ExtendedProperties["EXTPROP_PARAMETER"] as string[];

                // Connect, begin, lock the wvor row and write history run in a chain, each only if
                // the step before returned true. extProp[0] is parsed even after a failure, and a
                // non-numeric value throws.
                rc = oTran.bConnect();
                if ((bool)rc)
                {
                    rc = oTran.bTranBegin(_transname);
                }
                var wvid = int.Parse(extProp[0]).ToString();
                if ((bool)rc)
                {
                    rc = oTran.bLock("wvor", "wvid = " + wvid);
                }
                if ((bool)rc)
                {
                    // The history call runs inside the open transaction, before the UPDATE.
                    rc = Historie.St_WvorHistory(int.Parse(wvid));
                }
                // Here the stored value counts from 1: 0 or less writes 0, and 2 takes the code in
                // row position 1.
                var wvstatus = oRow.GetInt("wvstatus") > 0 ? _hpStatus.Rows[oRow.GetInt("wvstatus") - 1].Field<int>("hpstatus") : 0;
                var wvaktion = oRow.GetInt("wvaktion") > 0 ? _hpAction.Rows[oRow.GetInt("wvaktion") - 1].Field<int>("hpaction") : 0;
                var wvprio = oRow.GetInt("wvprio") > 0 ? _hpPrio.Rows[oRow.GetInt("wvprio") - 1].Field<int>("hpprio") : 0;
                if ((bool)rc)
                {
                    // The UPDATE is assembled from the same three text parts as an insert. updtime
                    // = default sets that column back to its default value.
                    var wvAnlegeFelderValues = "UPDATE wvor ";

                    var wvum = oRow.GetInt("wvum") == 0 ? "" : oRow.GetString("wvum");
                    var wvAnlegeFelderSyntax = $@"
SET wvbnummer = {oRow.Field<int>("wvbnummer")},
wvam = {oRow.GetDateTime("wvam").CharExp()},
wvum = {wvum.CharExp()}
";
                    var wvAnlegeNeu = $@"
, wvhinweis = {oRow.Field<string>("wvhinweis").CharExp()},
wvnotizen = {oRow.Field<string>("wvnotizen").CharExp()},
wvergebnis = {oRow.Field<string>("wvergebnis").CharExp()},
wvwsname = {ExeStart.DDdspath._dWorkStation.CharExp()},
wvwsdatum = {fSysDateC()},
wvwszeit = {fSysTimeC()},
wvpertag = {oRow.Field<int>("wvpertag")},
wvperwoche = {oRow.Field<int>("wvperwoche")},
wvmo = {oRow.GetBool("wvmo").CharExp()},
wvdi = {oRow.GetBool("wvdi").CharExp()},
wvmi = {oRow.GetBool("wvmi").CharExp()},
wvdo = {oRow.GetBool("wvdo").CharExp()},
wvfr = {oRow.GetBool("wvfr").CharExp()},
wvsa = {oRow.GetBool("wvsa").CharExp()},
wvso = {oRow.GetBool("wvso").CharExp()},
wvneu = 1,
wvname = {_name.CharExp()}, --SuchenName
wvfaellig = {oRow.GetDateTime("wvfaellig").CharExp()},
wvbegin = {oRow.GetDateTime("wvbegin").CharExp()},
wvend = {oRow.GetDateTime("wvend").CharExp()},
wvaufwandp = {oRow.GetDec("wvaufwandp").CharExp()},
wvaufwandf = {oRow.GetDec("wvaufwandf").CharExp()},
wverled = {oRow.GetDec("wverled").CharExp()},
wvstatus = {wvstatus},
wvaktion = {wvaktion},
wvprio = {wvprio},
wvmerkmal = {oRow.GetString("wvmerkmal").CharExp()},
wverstloe = {oRow.GetBool("wverstloe").CharExp()},
wvprivat = {oRow.GetBool("wvprivat").CharExp()},
updtime = default
 WHERE wvid = {wvid}
";
                    string _syntax = wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;

                    //== Wenn gewünscht ist auch die Wiedervorlage beim Ansprechpartner abzulegen
                    if (!oRow.IsFieldEmpty("kontrolled"))
                    {
                        // Unlike NEU, this copy for _wsglobbnummer is added whenever kontrolled is
                        // set. extProp[1] to [7] supply the code, stamm type, number, row number,
                        // contact, phone and name.
                        wvum = oRow.GetInt("kontrollet") == 0 ? "" : oRow.GetString("kontrollet");
                        wvAnlegeFelderValues = GetInsertFields();
                        wvAnlegeFelderSyntax = $"({ExeStart.DDwsglob._wsglobbnummer}, {oRow.GetDateTime("kontrolled").CharExp()}, {wvum.CharExp()},";
                        wvAnlegeNeu = $@"
{ExeStart.DDwsglob._wsglobbnummer},
{oRow.GetString("xkenn").CharExp()},
{extProp[1].CharExp()},
{extProp[2].CharExp()},
{int.Parse(extProp[3])},
{oRow.Field<string>("wvhinweis").CharExp()},
{oRow.Field<string>("wvnotizen").CharExp()},
{oRow.Field<string>("wvErgebnis").CharExp()},
{ExeStart.DDdspath._dWorkStation.CharExp()},
{fSysDateC()},
{fSysTimeC()},
{oRow.Field<int>("wvpertag")},
{oRow.Field<int>("wvperwoche")},
{oRow.GetBool("wvmo").CharExp()},
{oRow.GetBool("wvdi").CharExp()},
{oRow.GetBool("wvmi").CharExp()},
{oRow.GetBool("wvdo").CharExp()},
{oRow.GetBool("wvfr").CharExp()},
{oRow.GetBool("wvsa").CharExp()},
{oRow.GetBool("wvso").CharExp()},
{int.Parse(extProp[4])},
{extProp[5].CharExp()},
{extProp[6].CharExp()},
1,
{ExeStart.DDman.nAktiverMandant},
{extProp[7].CharExp()},
{oRow.GetDateTime("wvfaellig").CharExp()},
{oRow.GetDateTime("wvbegin").CharExp()},
{oRow.GetDateTime("wvend").CharExp()},
{oRow.GetDec("wvaufwandp").CharExp()},
{oRow.GetDec("wvaufwandf").CharExp()},
{oRow.GetDec("wverled").CharExp()},
{wvstatus},
{wvaktion},
{wvprio},
{oRow.Field<string>("wvmerkmal").CharExp()},
{oRow.GetBool("wvprivat").CharExp()},
{oRow.GetBool("wverstloe").CharExp()})
";

                        _syntax = _syntax + " " + wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;
                    }

                    //== Wenn gewünscht ist auch die Wiedervorlage an einen anderen Mitarbeiter abzulegen
                    if (!oRow.IsFieldEmpty("libeawahl"))
                    {
                        // Other employees each get a new entry, and the own wvbnummer is removed
                        // first. List.Remove drops only the first match, so "12;20;15" with
                        // wvbnummer 20 gives 12 and 15.
                        var KontrollAnsprech = oRow.Field<string>("libeawahl").Split(';').ToList();

                        //== Der eigene soll nicht nochmal angelegt warden
                        if (oRow.Field<int>("wvbnummer") > 0)
                        {
                            var wvbnummer = oRow.Field<int>("wvbnummer").ToString();
                            if (KontrollAnsprech.Contains(wvbnummer))
                            {
                                KontrollAnsprech.Remove(wvbnummer);
                            }
                        }

                        string _zusatzsyntax = "";

                        if (KontrollAnsprech != null && KontrollAnsprech.Count > 0)
                        {
                            var kKzAnsprech = extProp[1];
                            var kKzStammTyp = extProp[2];
                            var kNummer = extProp[3];
                            var beleglfdnr = extProp[4];
                            var bename = extProp[5];
                            var wartung = extProp[6];
                            var name = extProp[7];

                            foreach (var ansprech in KontrollAnsprech)
                            {
                                // Each INSERT text starts with a line break, so statements joined
                                // without a separator stay apart.
                                wvAnlegeFelderValues = GetInsertFields();

                                wvum = oRow.GetInt("wvum") == 0 ? "" : oRow.GetString("wvum");

                                wvAnlegeFelderSyntax = $@"({int.Parse(ansprech)}, {oRow.GetDateTime("wvam").CharExp()}, {wvum.CharExp()},";

                                wvAnlegeNeu = $@"
{ExeStart.DDwsglob._wsglobbnummer},
{oRow.GetString("xkenn").CharExp()},
{kKzAnsprech.CharExp()},
{kKzStammTyp.CharExp()},
{kNummer},
{oRow.Field<string>("wvhinweis").CharExp()},
{oRow.Field<string>("wvnotizen").CharExp()},
{oRow.Field<string>("wvErgebnis").CharExp()},
{ExeStart.DDdspath._dWorkStation.CharExp()},
{fSysDateC()},
{fSysTimeC()},
{oRow.Field<int>("wvpertag")},
{oRow.Field<int>("wvperwoche")},
{oRow.GetBool("wvmo").CharExp()},
{oRow.GetBool("wvdi").CharExp()},
{oRow.GetBool("wvmi").CharExp()},
{oRow.GetBool("wvdo").CharExp()},
{oRow.GetBool("wvfr").CharExp()},
{oRow.GetBool("wvsa").CharExp()},
{oRow.GetBool("wvso").CharExp()},
{beleglfdnr},
{bename.CharExp()},
{wartung.CharExp()},
1,
{ExeStart.DDman.nAktiverMandant},
{name.CharExp()},
{oRow.GetDateTime("wvfaellig").CharExp()},
{oRow.GetDateTime("wvbegin").CharExp()},
{oRow.GetDateTime("wvend").CharExp()},
{oRow.GetDec("wvaufwandp").CharExp()},
{oRow.GetDec("wvaufwandf").CharExp()},
{oRow.GetDec("wverled").CharExp()},
{wvstatus},
{wvaktion},
{wvprio},
{oRow.Field<string>("wvmerkmal").CharExp()},
{oRow.GetBool("wvprivat").CharExp()},
{oRow.GetBool("wverstloe").CharExp()})
";
                                string _syntax1 = wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;

                                if (!oRow.IsFieldEmpty("kontrolled") && int.Parse(ansprech) == oRow.Field<int>("wvbnummer"))
                                {
                                    wvum = oRow.GetInt("kontrollet") == 0 ? "" : oRow.GetString("kontrollet");
                                    wvAnlegeFelderSyntax = $"({ExeStart.DDwsglob._wsglobbnummer}, {oRow.GetDateTime("kontrolled").CharExp()}, {wvum.CharExp()},";
                                    _syntax1 = _syntax1 + " " + wvAnlegeFelderValues + wvAnlegeFelderSyntax + wvAnlegeNeu;
                                }

                                _zusatzsyntax = _zusatzsyntax + _syntax1;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(_zusatzsyntax))
                        {
                            _syntax = _syntax + " " + _zusatzsyntax;
                        }
                    }

                    // The UPDATE and every added INSERT run as one batch in the open transaction.
                    // The transaction commits only if the batch succeeds; otherwise it is rolled
                    // back, and the connection is closed in both cases.
                    rc = oTran.bSql(_syntax);
                    if ((bool)rc)
                    {
                        rc = oTran.bTranCommit(_transname);
                    }
                    if(!(bool)rc)
                    {
                        oTran.bTranRollback(_transname);
                    }

                    oTran.bDisConnect();
                }
                else if (oTran.oConn?.State == ConnectionState.Open)
                {
                    // A step before the UPDATE failed. If the connection is still open, the
                    // transaction is rolled back and the connection closed.
                    oTran.bTranRollback(_transname);
                    oTran.bDisConnect();
                }
            }

            return rc;
        }

        /// <summary>
        /// Writes a note through Bf.Notizen_Insert_Sql for the current stamm type. parameter[0] is
        /// the number, [1] the clerk and [2] the note text. It returns true whenever nothing is
        /// written.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            var rc = new DDretBool(true);

            if(!string.IsNullOrWhiteSpace(_stammTyp))
            {
                var nummer = parameter[0];

                int control;
                
                // Maps the stamm type from GetList "art" to a control code. An unknown type gives
                // 0, so no note is written.
                switch(_stammTyp)
                {
                    case "KD":
                        control = 13;
                        break;
                    case "LF":
                        control = 14;
                        break;
                    case "AR":
                        control = 3;
                        break;
                    case "ET":
                        control = 4;
                        break;
                    case "LV":
                        control = 8;
                        break;
                    case "LE":
                        control = 6;
                        break;
                    case "AG":
                        control = 5;
                        break;
                    case "LG":
                        control = 7;
                        break;
                    case "DO":
                        control = 10;
                        break;
                    case "IN":
                        control = 15;
                        break;
                    default:
                        control = 0;
                        break;
                }

                if (control > 0 && !string.IsNullOrWhiteSpace(nummer))
                {
                    // Only AR, ET, LV, LE and AG resolve their number through ael. KD, LF, LG, DO
                    // and IN get a code but write nothing.
                    if (control == 3 || control == 4 || control == 8 || control == 6 || control == 5)
                    {
                        // The first character of the number is the type and the rest is the
                        // number. For example, "A4711" searches artyp "A" and aranummer "4711".
                        string _tsql = $@"
SELECT aridnr FROM ael WITH(NOLOCK)
 WHERE aranummer = {nummer.Substring(1).CharExp()}
 and artyp = {VFPToolkit.Strings.Left(nummer, 1).CharExp()}
";

                        var dr = bSuchToDataTable(_tsql);
                        if(dr.elOk)
                        {
                            int aridnr;

                            var oRow = dr.fGetTopOne();

                            // When no ael row matches, the note is still written, with Nummer 0.
                            aridnr = oRow != null ? oRow.Field<int>("aridnr") : 0;

                            if (!string.IsNullOrWhiteSpace(nummer))
                            {
                                // A non-numeric clerk value leaves bearbeiter at 0.
                                int.TryParse(parameter[1], out int bearbeiter);

                                var notizen = parameter[2];

                                var notizInsert = new Bf.NotizenInsert
                                {
                                    Control = control,
                                    Nummer = aridnr,
                                    WorkStationName = ExeStart.DDdspath._dWorkStation,
                                    WorkStationDatum = DateTime.Now.Date,
                                    WorkStationZeit = DateTime.Now.GetSmallTime(false),
                                    BearbeiterNr = bearbeiter,
                                    Notizen = notizen
                                };

                                DDretString iRc = Bf.Notizen_Insert_Sql(notizInsert);
                                // A failed insert is turned into an error result; success becomes
                                // true.
                                rc = iRc.elOk ? new DDretBool(true) : iRc.fErrToRetBool();
                            }
                        }
                        else
                        {
                            rc = dr.fErrToRetBool();
                        }
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Deletes entry parameter[0] within one transaction, in the order connect, begin, lock,
        /// optional history, DELETE, commit. parameter[0] is parsed with int.Parse and throws when
        /// it is not numeric.
        /// </summary>
        public override DDretBool fDelete(string key, params string[] parameter)
        {
            var rc = oTran.bConnect();

            const string transname = "Wvoreing_Delete";

            if((bool)rc)
            {
                rc = oTran.bTranBegin(transname);
                if((bool)rc)
                {
                    rc = oTran.bLock("wvor", "wvid = " + int.Parse(parameter[0]));
                }
                if((bool)rc)
                {
                    if (key == "WvorHistory")
                    {
                        // With key "WvorHistory" history is written first. Its result is ignored,
                        // so the delete goes ahead even if the history step fails.
                        Historie.St_WvorHistory(int.Parse(parameter[0]));
                    }

                    string _tsql = "DELETE FROM wvor WHERE wvid = " + int.Parse(parameter[0]);

                    // The transaction commits only if the DELETE succeeds; otherwise it is rolled
                    // back, and the connection is always closed.
                    rc = oTran.bSql(_tsql);
                    if ((bool)rc)
                    {
                        rc = oTran.bTranCommit(transname);
                    }
                    if(!(bool)rc)
                    {
                        oTran.bTranRollback(transname);
                    }

                    oTran.bDisConnect();
                }
                else
                {
                    // Begin or lock failed, so the transaction is rolled back and the connection
                    // closed.
                    oTran.bTranRollback(transname);
                    oTran.bDisConnect();
                }
            }

            return rc;
        }

        /// <summary>
        /// "art" expects six parameters: file, contact, description, prefix, a bool text parsed by
        /// Convert.ToBoolean, and a display name. Any key other than "art", "status", "action" or
        /// "prio" returns null.
        /// </summary>
        public DDretList<string> GetList(string key, params string[] parameter)
        {
            DDretList<string> rc = null;

            if (key == "art")
            {
                var file = parameter[0];
                var ansp = parameter[1];
                var bez = parameter[2];
                var _pref = parameter[3];
                var isUserMane = Convert.ToBoolean(parameter[4]);
                var dname = parameter[5];

                {
                    // Both fields are reset on every call, so a call without file leaves them
                    // empty for the save methods that follow.
                    _name = "";
                    _stammTyp = "";

                    if (!string.IsNullOrWhiteSpace(file))
                    {
                        _stammTyp = Wiedervorlage.ZeileSuchen(file).Value.StammTyp;
                        if (!string.IsNullOrWhiteSpace(_stammTyp))
                        {
                            if (!string.IsNullOrWhiteSpace(dname))
                            {
                                _name = dname;
                            }
                            else
                            {
                                _name = (string)Wiedervorlage.NameSuchen(file, ansp);
                            }
                        }
                    }
                }

                // Returns the type list for the file and passes the resolved name back in
                // ecZusatzText.
                rc = new DDretList<string>(Wiedervorlage.GetArtList(file, isUserMane).ToList()) { ecZusatzText = _name };
            }
            else if (key.In(new[] { "status", "action", "prio" }))
            {
                 // Returns the titles from column 0 of the chosen lookup. Before fSelect "hpinit"
                 // has filled it, the table is null and the call throws.
                 var db = key == "status" ? _hpStatus : key == "action" ? _hpAction : _hpPrio;
                 var firstColumn = db.Columns[0];
                 rc = new DDretList<string>(db.Rows.AsEnumerable().Select(x => x[firstColumn].ToString()).ToList());
            }

            return rc;
        }

        /// <summary>
        /// Column header of every INSERT. Each VALUES tuple built in fSpeichern must list its
        /// values in exactly this order.
        /// </summary>
        private string GetInsertFields()
        {
            return @"
INSERT INTO wvor
(wvbnummer,
wvam,
wvum,
wvvon,
wvkenn,
wvnummer,
wvbeltyp,
wvbelnr,
wvhinweis,
wvnotizen,
wvergebnis,
wvwsname,
wvwsdatum,
wvwszeit,
wvpertag,
wvperwoche,
wvmo,
wvdi,
wvmi,
wvdo,
wvfr,
wvsa,
wvso,
wvpalfdnr,
wvansprech,
wvtelefon,
wvneu,
wvmankey,
wvname,
wvfaellig,
wvbegin,
wvend,
wvaufwandp,
wvaufwandf,
wverled,
wvstatus,
wvaktion,
wvprio,
wvmerkmal,
wvprivat,
wverstloe)
VALUES
";
        }
    }
}
