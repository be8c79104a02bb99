/*
 * Serves a note-entry view. fSelect reads a control's note categories and, under "hpinit", caches
 * the status, action and priority lookup tables. GetList turns categories, actions and those
 * caches into string lists. The fSpeichern overloads store one note, or one follow-up row per
 * target number, from positional string parameters parsed by index, so callers must keep that
 * order. State is shared across calls: the three lookup tables are filled only by
 * fSelect("hpinit") and read by GetList, and _name is set by GetList("art") and written into every
 * follow-up row, so those calls must come first.
 */
using pelveRel.DorteRex;
using pelveRel.Linq;
using fenvoBex.Interfaces;
using zaldeTra.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVnotizneu : DDRFV000, IListValueInit<string>
    {
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // Stays null for unknown keys and for a fully successful "hpinit", so only a failed
            // query produces a result here.
            DDretDataTable retIni = null;

            switch (key)
            {
                // Kategorie
                case "kontkat":
                    // The first parameter is the control id that picks the category table from
                    // ControlNotizen; First throws on an empty array and Int32.Parse on a
                    // non-integer value.
                    int controlId = Int32.Parse(parameter.First()); 
                    var control = fenvoBex.Global.ControlNotizen.Value[controlId];
                    // Rows are restricted to the client key in nKatKurzNotizen; GetList builds the
                    // same query for "kontkat" but selects only ntkat.
                    string sql = 
$@"
SELECT * FROM {control.KategorieTabelle} WITH(NOLOCK)
WHERE ntmankey = {ExeStart.DDman.nKatKurzNotizen}";

                    retIni = DDRFreeSelect.bSuchToDataTable(sql, "kontkat_listvalues");
                    break;

                // Sql für hdaction, hdstatus, hdprio
                case "hpinit":
                    // The three lookups run in sequence, each only if the previous one succeeded;
                    // the first failure is returned and the later caches keep their earlier
                    // values, e.g. a failed hdaction query leaves _hpAction and _hpPrio untouched.
                    string selectHPStatus = "SELECT hpstitel, hpstatus FROM hdstatus WITH(NOLOCK) ORDER BY hpsorder";
                    DDretDataTable dtrStatus = DDRFreeSelect.bSuchToDataTable(selectHPStatus, "notizneu_hdstatus");
                    if (dtrStatus.elOk)
                    {
                        // Cached for GetList, which uses the first selected column (here hpstitel)
                        // as the list text.
                        _hpStatus = dtrStatus.fGetDataTable();
                        string selectHPAction = "SELECT hpatitel, hpaction FROM hdaction WITH(NOLOCK) ORDER BY hpaorder";
                        DDretDataTable dtrAction = DDRFreeSelect.bSuchToDataTable(selectHPAction, "notizneu_hdAction");
                        if (dtrAction.elOk)
                        {
                            _hpAction = dtrAction.fGetDataTable();
                            string selectHPPrio = "SELECT hpptitel, hpprio FROM hdprio WITH(NOLOCK) ORDER BY hpporder";
                            DDretDataTable dtrPrio = DDRFreeSelect.bSuchToDataTable(selectHPPrio, "notizneu_hdPrio");
                            if (dtrPrio.elOk)
                            {
                                _hpPrio = dtrPrio.fGetDataTable();
                            }
                            else
                            {
                                retIni = dtrPrio;
                            }
                        }
                        else
                        {
                            retIni = dtrAction;
                        }
                    }
                    else
                    {
                        retIni = dtrStatus;
                    }
                    break;
            }

            return retIni;
        }

        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            // Stays null for any key other than "insert" or "wiedervorlage".
            DDretBool retVal = null;

            if (key == "insert")
            {
                // Eight positional parameters: control, number, document type, document number,
                // editor, category, contact and note text; indexes 0, 1, 3 and 4 must parse as
                // integers.
                int control = Int32.Parse(parameter[0]);
                int nummer = Int32.Parse(parameter[1]);
                string belTyp = parameter[2];
                int belNr = Int32.Parse(parameter[3]);
                int bearbeiter = Int32.Parse(parameter[4]);
                string kat = parameter[5];
                string anspr = parameter[6];
                string notiz = parameter[7];

                // Workstation name, today's date and the current time are filled in here rather
                // than passed in; a null contact becomes an empty string.
                Bf.NotizenInsert notInsert = new Bf.NotizenInsert()
                {
                    Control = control,
                    Nummer = nummer,
                    BelegTyp = belTyp,
                    BelegNr = belNr,
                    WorkStationName = ExeStart.DDdspath._dWorkStation,
                    WorkStationDatum = System.DateTime.Now.Date,
                    WorkStationZeit = System.DateTime.Now.GetSmallTime(false),
                    BearbeiterNr = bearbeiter,
                    Kategorie = kat,
                    Ansprechpartner = anspr?.Truncate(25) ?? "",
                    Notizen = notiz
                };

                DDretString ret = Bf.Notizen_Insert_Sql(notInsert);
                // Success becomes a plain true, while a failed insert is converted with
                // fErrToRetBool so its error reaches the caller.
                retVal = ret.elOk ? new DDretBool(true) : ret.fErrToRetBool();
            }
            else if (key == "wiedervorlage")
            {
                // Follow-up entries take 25 positional parameters (indexes 0 to 24); numbers,
                // dates and decimals are parsed up front, so a bad value throws before any
                // database work starts.
                var wvbnummer = parameter[0];
                var wvbnummeremp = parameter[1];
                var wvnummer = parameter[2];
                var wvkenn = Int32.Parse(parameter[3]);
                var wvam = System.DateTime.Parse(parameter[4]);
                var wvum = parameter[5];
                var wvbeltyp = parameter[6];
                var wvhinweis = parameter[7];
                var wvnotizen = parameter[8];
                var wvwsname = string.Empty;
                var wvpertag = Int32.Parse(parameter[9]);
                var wvperwoche = Int32.Parse(parameter[10]);

                // Index 11 holds comma-separated booleans mapped in order to wvmo through wvso; at
                // least seven values are needed, e.g. "true,false,false,false,false,false,false"
                // sets only wvmo.
                var wentTemp1 = parameter[11].Split(new char[] { ',' })
                    .Select(x => Convert.ToBoolean(x));

                var wventTemp2 = wentTemp1.ElementAt(0);
                var wventTemp3 = wentTemp1.ElementAt(1);
                var wventTemp4 = wentTemp1.ElementAt(2);
                var wventTemp5 = wentTemp1.ElementAt(3);
                var wventTemp6 = wentTemp1.ElementAt(4);
                var wventTemp7 = wentTemp1.ElementAt(5);
                var wventTemp8 = wentTemp1.ElementAt(6);

                var wvbnummeremt = Int32.Parse(parameter[12]);

                var wvpalfdnr = parameter[13];
                var wvansprech = parameter[14];

                DateTime? wvtelefon = zaldeTra.Services.DateService.TryParse(parameter[15]);
                DateTime? wvmerkmal = zaldeTra.Services.DateService.TryParse(parameter[16]);
                DateTime? wvfaellig = zaldeTra.Services.DateService.TryParse(parameter[17]);

                decimal wverled = decimal.Parse(parameter[18]);
                decimal wvaufwandp = decimal.Parse(parameter[19]);
                decimal wvaufwandf = decimal.Parse(parameter[20]);

                string wvstatusi = parameter[21];
                string wvaktioni = parameter[22];
                string wvprioi = parameter[23];

                // Status, action and priority are read as integers from indexes 21 to 23.
                var wvstatus = Int32.Parse(parameter[21]);
                var wvaktion = Int32.Parse(parameter[22]);
                var wvprio = Int32.Parse(parameter[23]);
                var wvmankey = parameter[24];

                // Target numbers are wvkenn followed by the ';'-separated numbers from index 2,
                // e.g. wvkenn 5 with "7;5;0" gives 5, 7, 5, 0; Distinct reduces this to 5, 7, 0
                // and zero is skipped, so two rows are written.
                List<int> lErgebniss = new List<int> { wvkenn };
                if (!String.IsNullOrWhiteSpace(wvnummer))
                {
                    lErgebniss.AddRange(wvnummer.Split(new char[] { ';' }).Select(x => Int32.Parse(x)));
                }

                // All rows share one transaction on oTran: connect, begin, one insert per target,
                // commit, disconnect; each step runs only if the previous one returned true.
                var ret = oTran.bConnect();
                string ctran = "notizneu_wiedervorlage";
                if (ret)
                {
                    ret = oTran.bTranBegin(ctran);
                }
                if (ret)
                {
                    // The first failing insert ends the loop with ret false, which leads to the
                    // rollback below.
                    foreach (int wvnum in lErgebniss.Distinct())
                    {
                        // Zero is not written as a target, which also drops a wvkenn of 0.
                        if (wvnum == 0)
                        {
                            continue;
                        }

                        string sql;
                        // When the value at index 1 is blank, the columns fed from wvbnummer,
                        // wvbeltyp (via GetBelTyp and GetBelNr), wvbnummeremt, wvpalfdnr and
                        // wvansprech are written as empty or 0; wvname takes _name from
                        // GetList("art"), and wvneu is set to 1.
                        sql = $@"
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
wvmerkmal)
VALUES 
(
{wvnum.CharExp()},
{((DateTime?)wvam).CharExp()},
{wvum.CharExp()},
{ExeStart.DDwsglob._wsglobbnummer},
{wvbnummeremp.CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? String.Empty : wvbnummer).CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? String.Empty : wvbeltyp.GetBelTyp()).CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? 0 : wvbeltyp.GetBelNr()).CharExp()},
{wvhinweis.Truncate(20).CharExp()},
{wvnotizen.CharExp()},
'',
{ExeStart.DDdspath._dWorkStation.CharExp()},
{DDsql.fSysDateC(false)},
{DDsql.fSysTimeC(false)},
{wvpertag.CharExp()},
{wvperwoche.CharExp()},
{wventTemp2.CharExp()},
{wventTemp3.CharExp()},
{wventTemp4.CharExp()},
{wventTemp5.CharExp()},
{wventTemp6.CharExp()},
{wventTemp7.CharExp()},
{wventTemp8.CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? 0 : wvbnummeremt).CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? String.Empty : wvpalfdnr.PadRight(25)).CharExp()},
{(String.IsNullOrWhiteSpace(wvbnummeremp) ? String.Empty : wvansprech).CharExp()},
{1.CharExp()},
{ExeStart.DDman.nAktiverMandant.CharExp()},
{(_name?.Truncate(40) ?? String.Empty).CharExp()},
{wvtelefon.CharExp()},
{wvmerkmal.CharExp()},
{wvfaellig.CharExp()},
{wvaufwandp.CharExp()},
{wverled.CharExp()},
{wvaufwandf.CharExp()},
{wvstatus.CharExp()},
{wvaktion.CharExp()},
{wvprio.CharExp()},
{wvmankey.Truncate(20).CharExp()})";

                        ret = oTran.bSql(sql);

                        if (!ret) break;
                    }
                }

                // Commit runs only after every insert succeeded; a failed commit also ends in the
                // rollback branch.
                if (ret)
                {
                    ret = oTran.bTranCommit(ctran);
                }
                if (ret)
                {
                    ret = oTran.bDisConnect();
                }
                else
                {
                    // Rollback and disconnect results are ignored, so the false returned reflects
                    // the first step that failed.
                    oTran.bTranRollback(ctran);
                    oTran.bDisConnect();
                }
                retVal = ret;
            }


            return retVal;
        }

        /// <summary>
        /// Writes nothing to the database: it reads the same first eight parameters from the
        /// table's EXTPROP_PARAMETER extended property and hands one note row to oTable.Insert,
        /// then returns true.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            string[] param = oTable.ExtendedProperties["EXTPROP_PARAMETER"] as string[];
            int control = Int32.Parse(param[0]);
            int nummer = Int32.Parse(param[1]);
            string belTyp = param[2];
            int belNr = Int32.Parse(param[3]);
            int bearbeiter = Int32.Parse(param[4]);
            string kat = param[5];
            string anspr = param[6];
            string notiz = param[7];

            // Here the client key comes from nAktiverMandant, while the category lookup uses
            // nKatKurzNotizen; the note text fills NTNOTIZEN and NTNOTSAVE, and a Truncate(10) of
            // it fills NTNOTIDX.
            oTable.Insert(
                ("NTSATZID", -1),
                ("NTMANKEY", ExeStart.DDman.nAktiverMandant),
                ("NTNUMMER", nummer),
                ("NTBELTYP", belTyp),
                ("NTBELNR", belNr),
                ("NTWSNAME", ExeStart.DDdspath._dWorkStation),
                ("NTWSDATUM", DateTime.Now.Date),
                ("NTWSZEIT", DateTime.Now.GetSmallTime(false)),
                ("NTBNUMMER", bearbeiter),
                ("NTKAT", kat),
                ("NTANSPRECH", anspr),
                ("NTSTAMM", false),                
                ("NTNOTIZEN", notiz),
                ("NTNOTSAVE", notiz),
                ("NTNOTIDX", notiz.Truncate(10))
                );


            return new DDretBool(true);
        }

        public DDretList<string> GetList(string key, params string[] parameter)
        {
            // Stays null for keys other than "kontkat", "art", "status", "aktion" and "prio".
            DDretList<string> retVal = null;

            if (key == "kontkat")
            {
                int controlId = Int32.Parse(parameter.First());
                var control = fenvoBex.Global.ControlNotizen.Value[controlId];
                string sql =
$@"
SELECT ntkat FROM {control.KategorieTabelle} WITH(NOLOCK)
WHERE ntmankey = {ExeStart.DDman.nKatKurzNotizen}";

                // A failed query returns its count, message, extra text and message id instead of
                // a list.
                var dtrNew = DDRFreeSelect.bSuchToDataTable(sql, "kontkat_listvalues");
                // Kontaktkategorie (Listenwert) einlesen
                retVal = dtrNew.elOk ? new DDretList<string>(dtrNew.fGetDataTable().AsEnumerable().Select(x => x.Field<string>("ntkat")).ToList()) :
                                        new DDretList<string>(dtrNew.enCount, dtrNew.ecMessage, dtrNew.ecZusatzText, dtrNew.enMessageId);
            }
            else if (key == "art")
            {
                var wvbnummer = parameter[0];
                var lscedit = Convert.ToBoolean(parameter[1]);

                // Aktion (Listenwert) werte einlesen
                retVal = new DDretList<string>(Wiedervorlage.GetArtList(wvbnummer, lscedit).ToList());

                string wvnummer = parameter[2];
                // A blank number is replaced by "0" before the name lookup.
                if (String.IsNullOrWhiteSpace(wvnummer))
                {
                    wvnummer = "0";
                }

                _name = Wiedervorlage.NameSuchen(wvbnummer, wvnummer);
            }
            else if (key.In("status", "aktion", "prio"))
            {
                // These tables are filled only by fSelect("hpinit"), which must have loaded the
                // matching table first; the default arm cannot be reached because of the In check
                // above.
                DataTable dt = key switch
                {
                    "status" => _hpStatus,
                    "aktion" => _hpAction,
                    "prio" => _hpPrio,
                    _ => null,
                };

                // The first column is the title column selected in "hpinit", e.g. hpatitel for
                // "aktion", and each value is turned into a string.
                var firstColumn = dt.Columns[0];
                retVal = new DDretList<string>(dt.Rows.AsEnumerable()
                    .Select(x => x[firstColumn].ToString()).ToList());
            }

            return retVal;
        }


        /// <summary>
        /// Set by GetList("art") and null until then; written into wvname during a follow-up save.
        /// </summary>
        private string _name = null;

        /// <summary>
        /// Lookup caches filled by fSelect("hpinit") and read by GetList.
        /// </summary>
        private DataTable _hpStatus;
        private DataTable _hpAction;
        private DataTable _hpPrio;
    }
}
