/*
 * Builds and runs one stored evaluation report, given its number, and returns the result table. It
 * reads the report's header and detail rows through Db, turns the detail rows into the shared
 * Fields, Filters and Relations lists, and fills in each field's column data from the Itab
 * metadata table. From these it builds a SELECT with a column list, joins, per-mandant conditions
 * and a WHERE clause, or it takes the header's own SELECT text as written, and runs the query
 * through DDRFreeSelect. The resulting table is then reworked by sort, filter, top-count,
 * group-numbering and total steps. A single DDretBool, runOk, is passed through every stage: each
 * stage checks it, and a failure records a message so that the later stages skip. Unless the
 * definition comes from XML or the run stops for filter values, it finally writes timing, row
 * count, message and SQL into iaprot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Globalization;
using zaldeTra;
using VFPToolkit.Data;
using dnStart;
using dnVfp;
using priteTor;
using pelveRel.Linq;
using pelveRel.MentionDbContext;
using fenvoBex;
using fenvoBex.Models;
using fenvoBex.Models.EvaluationModel;
using garraTro.Models.Mention;

namespace pelveRel
{
    internal static partial class Evaluation
    {
        /// <summary>
        /// Returns the query result in a DDretDataTable, or the failed read result when the header
        /// or detail query fails, or null when the run stops before the query executes. auswNr
        /// selects the report rows. When ausXmlTable is true, no rows are read from the database.
        /// mode is turned into the static Mode, which later stages branch on. Static state such as
        /// UserSql, Caption, Fields, Filters and Relations is overwritten during the call, so two
        /// calls must not run at the same time on that shared state.
        /// </summary>
        public static DDretDataTable GetEvaluationResult(int auswNr, bool ausXmlTable, bool withoutCaption, bool filterFromApp, int mode)
        {
// Mode must be set first, because filter reading, sort reading and the line-break cleanup at the
// end all branch on it.
Mode = InitModus(mode);
// diagnosticWatch times the whole call up to logging and goes into insdauer. evalWatch times only
// the query execution and goes into inssqldur, or 0 when the query never ran.
var diagnosticWatch = Stopwatch.StartNew();
Stopwatch evalWatch = null;
// The value -9 stays in place when the query never runs. A logged run that stopped early therefore
// shows -9 in inscount, while a run that executed shows its real row count.
int anzaeldeIuaeli = -9;
string strmaska = null;
DDretDataTable anzadat = null;
// runOk is tested as a condition at every stage. Replacing it with a DDretBool built with false, a
// message and Caption marks the failure, and every following "if (runOk ...)" block is then
// skipped. The message is what ends up in inserrtext.
DDretBool runOk = new DDretBool(true);
DataTable itabtable1 = null;
DataRow IaHeaderRow = null;
// y and a are set while the columns are built and, once true, stay true for the call. y adds a
// stock condition to the WHERE clause, and a adds the zusatzxml column and the Replace_aus_xml
// step. viewsql marks a calculated column that carries its own SQL.
bool y = false, a = false, viewsql = false;
// Each pair holds an itab field_name and its field_expr for CALC columns that get a placeholder in
// SQL. After the query, the expression text is written into that column in every row.
List<(string, string)> vorkCalcs = null;

            // All database reading, query execution and the iaprot insert happen inside this using
            // block, so the context stays open for the whole evaluation.
            using (var db = new Db())
            {
                // 1st For Compatibility Mode - Read all tables
                if (runOk && !ausXmlTable)
                {
                    // The detail rows of this report are read first. They hold field rows (iatyp
                    // 1), filter rows (iatyp 2) and the rela_* columns that later stages read from
                    // the same table. A failed read is returned at once, without the iaprot log.
                    var IaDetail = db.IaDetails.Where(iadetail => iadetail.Nummer == auswNr);
                    var taDetRes = DbExtensions.EfQueryToDDretDataTable(IaDetail);
                    if (!taDetRes.elOk) 
                        return taDetRes;

                    // itabtable1 is the in-memory copy that every later LINQ query over detail
                    // rows uses. No further database reads of the details happen.
                    itabtable1 = taDetRes.fGetDataTable();

                    // The header row carries the report name, the optional free SQL in ihbeschr,
                    // the primary table id ihfileid and the flags ihmandve, ihtop, ihtopgr,
                    // ihHistDb and ihprotect.
                    var IaHeader = db.IaHeader.Where(iaheader => iaheader.Nummer == auswNr);
                    var taHeaderRes = DbExtensions.EfQueryToDDretDataTable(IaHeader);
                    if (!taHeaderRes.elOk)
                        return taHeaderRes;
                    
                    // No header row means that the report number does not exist. For auswNr 42,
                    // the message ends with " (Nr. 42)". Caption here is still the value from
                    // before this call, because it is only set below from ihname.
                    if (taHeaderRes.enCount == 0)
                    {
                        runOk = new DDretBool(false, dnI18n.Properties.Resources._t1054_auswertung_nicht_gefunden + " (Nr. " + auswNr + ")", Caption);
                    }
                    IaHeaderRow = taHeaderRes.fGetTopOne();
                }
                // When ausXmlTable is true the block above is skipped and nothing here holds the
                // definition, so the report counts as not found as for a missing header row.
                if (runOk && IaHeaderRow == null)
                {
                    runOk = new DDretBool(false, dnI18n.Properties.Resources._t1054_auswertung_nicht_gefunden + " (Nr. " + auswNr + ")", Caption);
                }
                var isTranspVsup = false;
                if (runOk)
                {
                    // A description whose text starts with SELECT, ignoring case and leading
                    // spaces, turns the report into a free-SQL report. That text, with trailing
                    // whitespace removed, becomes UserSql, and every later "UserSql.IsEmpty()"
                    // test picks between the built-report path and the free-SQL path.
                    if (!string.IsNullOrWhiteSpace(IaHeaderRow.Field<string>("ihbeschr")) && IaHeaderRow.Field<string>("ihbeschr").ToUpper().TrimStart().StartsWith("SELECT"))
                    {
                        UserSql = IaHeaderRow.Field<string>("ihbeschr").TrimEnd();
                    }

                    Caption = IaHeaderRow.Field<string>("ihname");
                    // An ihmandve value of 2 sets isTranspVsup. This stops the per-mandant
                    // conditions from being added to the joins and to the primary table below.
                    isTranspVsup = IaHeaderRow.Field<byte>("ihmandve") == 2;

                    // Only built reports are checked here. Free-SQL reports skip the id check.
                    if (UserSql.IsEmpty())
                    {
                        // Every detail row of this report is checked, whatever its iatyp, and
                        // grouping by iaid only reduces the rows to distinct ids. If any id is in
                        // the listed set or ranges, the report is refused with the three-part
                        // message below, joined by line breaks.
                        var disallowed = itabtable1.AsEnumerable().Where(detRow => detRow.Field<int>("ianr") == auswNr)
                                                                .GroupBy(detRow => detRow.Field<int>("iaid"))
                                                                .Select(grpId => grpId.Key)
                                                                .Any(id =>  id.In(1148, 1150, 1152, 1154, 1156, 1158) ||
                                                                            (id >= 1160 && id <= 1164) ||
                                                                            (id >= 1283 && id <= 1293) ||
                                                                            (id >= 1318 && id <= 1328) ||
                                                                            (id >= 1392 && id <= 1402) ||
                                                                            (id >= 1428 && id <= 1434) ||
                                                                            (id >= 1436 && id <= 1439));
                        if (disallowed)
                        {
                            runOk = new DDretBool(false, dnI18n.Properties.Resources._t1020_1_diese_auswertung_ist_aufgrund_einer_internen + Environment.NewLine +
                                                        dnI18n.Properties.Resources._t1020_2_aendrg_datenstrukturen_ungueltig_und_muss + Environment.NewLine +
                                                        dnI18n.Properties.Resources._t1020_3_neu_erstellt_werden, Caption);
                        }
                    }
                }

                // Felder auslesen
                Fields = null;
                if (runOk)
                {
                    // Fields holds the report's field rows (iatyp 1) in iacol order, one
                    // FieldModel each. IaCalcTyp takes the first character of iacalctyp, or '\0'
                    // when that text is empty. For ids of 1000 and above it is overwritten later
                    // from itab.
                    Fields = itabtable1.AsEnumerable()
                                            .Where(detRow => detRow.Field<int>("ianr") == auswNr && detRow.Field<int>("iatyp") == 1)
                                            .OrderBy(detRow => detRow.Field<int>("iacol"))
                                            .Select(detRow => new FieldModel
                                            {
                                                IaId = detRow.Field<int>("iaid"),
                                                IaIdDbf = detRow.Field<int>("iaiddbf"),
                                                IaKon1 = detRow.Field<string>("iakon1"),
                                                IaKon2 = detRow.Field<string>("iakon2"),
                                                IaKon3 = detRow.Field<string>("iakon3"),
                                                IaKon3Dbf = detRow.Field<string>("iakon3dbf"),
                                                IaCol = detRow.Field<int>("iacol"),
                                                Width = detRow.Field<int>("iawidth"),
                                                AlignRight = detRow.Field<int>("iaalign") == 1,
                                                Dec = detRow.Field<int>("iadec"),
                                                FunkGrup = detRow.Field<int>("iafunkgrup"),
                                                FunkGes = detRow.Field<int>("iafunkges"),
                                                SortGr = detRow.Field<int>("iasortgr"),
                                                DescGr = detRow.Field<int>("iadescgr"),
                                                IaCalcTyp = detRow.Field<string>("iacalctyp").FirstOrDefault(),
                                                AusdrGr = detRow.Field<string>("iaausdrgr"),
                                                AusdrGes = detRow.Field<string>("iaausdrges"),
                                                GesVonZ = detRow.Field<bool>("iagesvonz"),
                                                UserSql = detRow.Field<string>("iasql")
                                            })
                                            .ToList();
                }

                // A free-SQL report still needs field rows, because the totals and group sorting
                // further down loop over Fields. Without any field rows, the run fails here.
                if (runOk && !UserSql.IsEmpty() &&
                   (Fields == null || !Fields.Any()))
                {
                    runOk = new DDretBool(false, "keine Felder selektiert in dnData.Auswertungen.Evaluation.GetEvaluationResult", Caption);
                }

                //Alten Datenschutzmodus einlesen um kurz auf aktiv zu setzen zu Berechnungszwecken
                if (runOk)
                {
                    // This runs once for both built and free-SQL reports, after Fields is read and
                    // before any SQL is built.
                    Dsgvo_prot_notwendig_Ermitteln(auswNr, UserSql, null);
                }

                //Pointer hinzufügen    
                if (runOk && UserSql.IsEmpty())
                {
                    // Calculated fields (id below 1000) can refer to other fields inside IaKon3
                    // through '#' or '&' markers. Each referenced id, paired with the id at the
                    // same position in IaKon3Dbf, is added as an extra field with IaCol 0 so that
                    // its column gets selected too.
                    var FeldlistNeu = new List<FieldModel>();
                    foreach (FieldModel feld in Fields)
                    {
                        // Only calculated fields are scanned. Fields of 1000 and above come
                        // straight from itab and carry no references.
                        if (feld.IaId < 1000)
                        {
                            var iakon3 = feld.IaKon3.TrimAll();
                            var iakon3dbf = feld.IaKon3Dbf.TrimAll();

                            // rposr and rposv are the positions of the next '#' and the next '&'.
                            // They are combined below, and the scan stops when the combined
                            // position is 0.
                            int rposr = iakon3.IndexOfNth('#', 1);
                            int rposv = iakon3.IndexOfNth('&', 1);

                            // The earlier marker found wins. When one of them is missing
                            // (negative), the other is taken. Examples: rposr 3 and rposv 7 give
                            // 3, rposr -1 and rposv 5 give 5, and both -1 give -1.
                            int rpos = rposr < 0 || rposv < 0 ? (rposr >= 0 ? rposr : rposv) : Math.Min(rposr, rposv);

                            while (rpos != 0)
                            {
                                var strid = iakon3.Substring(rpos, 1);
                                // After '#', the number starts at the marker itself. After '&', it
                                // starts two characters later. StellenAnzahl's result is then used
                                // as the length of the id text read from both strings.
                                var fixStrid = strid == "#" ? 0 : 2;
                                var stellenanzahl = StellenAnzahl(iakon3, rpos + fixStrid);

                                // When TryParse fails, the id becomes 0. The "tfeldid > 0" test
                                // below keeps such ids out of the added fields.
                                int.TryParse(iakon3.Substring(rpos + fixStrid, stellenanzahl), out int tfeldid);
                                int.TryParse(iakon3dbf.Substring(rpos + fixStrid, stellenanzahl), out int tfeldiddbf);

                                if (!Fields.All(x => x.IaId == tfeldid && x.IaIdDbf == tfeldiddbf) && tfeldid > 0)
                                {
                                    FeldlistNeu.Add(new FieldModel()
                                    {
                                        IaId = tfeldid,
                                        IaIdDbf = tfeldiddbf,
                                        IaCol = 0
                                    });
                                }
                                // Both strings are cut at the same offset, so IaKon3Dbf has to
                                // stay aligned with IaKon3 character by character. If IaKon3Dbf is
                                // shorter at that point, Substring throws.
                                iakon3 = iakon3.Substring(rpos + fixStrid + stellenanzahl);
                                iakon3dbf = iakon3dbf.Substring(rpos + fixStrid + stellenanzahl);

                                rposr = iakon3.IndexOfNth('#', 1);
                                rposv = iakon3.IndexOfNth('&', 1);

                                // The next marker position is worked out the same way as before
                                // the loop, on the shortened strings.
                                rpos = rposr < 0 || rposv < 0 ? (rposr >= 0 ? rposr : rposv) : Math.Min(rposr, rposv);
                            }
                        }
                    }
                    if (FeldlistNeu.Count > 0)
                    {
                        // The new fields are collected in a separate list and appended after the
                        // loop, because Fields cannot be changed while the foreach enumerates it.
                        Fields.AddRange(FeldlistNeu);
                    }
                }

                // Filter auslesen
                Filters = null;
                // Filters is reset to null first. Outside the two Infomodul modes it stays null,
                // and every later filter stage is skipped.
                if (runOk && UserSql.IsEmpty())
                {
                    if (Mode == Modus.Infomodul || Mode == Modus.InfomodulSil)
                    {
                        // The filter rows (iatyp 2) are ordered by iaor (false before true), then
                        // by operator and then by id. Filters with iaor false therefore come
                        // first, and WHERE text and OR grouping are built in this order.
                        Filters = itabtable1.AsEnumerable()
                                                 .Where(detRow => detRow.Field<int>("ianr") == auswNr && detRow.Field<int>("iatyp") == 2)
                                                 .OrderBy(detRow => detRow.Field<bool>("iaor"))
                                                 .ThenBy(detRow => detRow.Field<int>("iaoperator"))
                                                 .ThenBy(detRow => detRow.Field<int>("iaid"))
                                                 .Select(detRow => new FilterModel
                                                 {
                                                     IaId = detRow.Field<int>("iaid"),
                                                     IaIdDbf = detRow.Field<int>("iaiddbf"),
                                                     Or = detRow.Field<bool>("iaor"),
                                                     VonStr = detRow.Field<string>("iakon1"),
                                                     BisStr = detRow.Field<string>("iakon2"),
                                                     VonNr = detRow.Field<decimal>("ianvon"),
                                                     BisNr = detRow.Field<decimal>("ianbis"),
                                                     VonDatum = detRow.Field<DateTime?>("iadvon"),
                                                     BisDatum = detRow.Field<DateTime?>("iadbis"),
                                                     Konst = detRow.Field<int>("iakonst"),
                                                     Operator = detRow.Field<int>("iaoperator"),
                                                     FilterGr = detRow.Field<bool>("iafiltgr")
                                                 })
                                                 .ToList();

                        // evtl. Parameternamen korrigieren
                        var filtbez = itabtable1.AsEnumerable()
                                      .Where(detRow => detRow.Field<int>("ianr") == auswNr && detRow.Field<int>("iatyp") == 2)
                                      .OrderBy(detRow => detRow.Field<bool>("iaor"))
                                      .ThenBy(detRow => detRow.Field<int>("iaoperator"))
                                      .ThenBy(detRow => detRow.Field<int>("iaid"))
                                      .Select(detRow => detRow.Field<string>("iafiltbez").ToLower().TrimEnd())
                                      .ToList();
                        // filtbez is built with the same ordering as Filters, so position i in
                        // filtbez belongs to Filters[i]. A calculated field whose IaKon1 equals a
                        // filter name, compared in lower case with trailing spaces removed,
                        // updates the IaId of the filter at the index of that name.
                        foreach (FieldModel feld in Fields)
                        {
                            if (feld.IaId < 1000)
                            {
                                if (filtbez.Contains(feld.IaKon1.ToLower().TrimEnd()))
                                {
                                    int indexintern = filtbez.IndexOf(feld.IaKon1.ToLower().TrimEnd());
                                    Filters[indexintern].IaId = Fields.ElementAt(indexintern).IaId;
                                }
                            }
                        }
                    }
                    // Every filter needs a column in Fields so that its table gets joined. When no
                    // field has the same IaId and IaIdDbf, a clone with IaCol -1 is appended. It
                    // is joined but kept out of the output list, because the select list skips
                    // columns with IaCol below 0.
                    if (Filters != null)
                    {
                        for(int i = 0; i < Filters.Count; i++)
                        {
                            var filt = Filters[i];
                            var CloneVorhanden = false;
                            int h;
                            // h is declared outside the loop so that it survives it. On a match it
                            // is the matching index. Without a match it equals the old Count,
                            // which is exactly the index of the clone appended next.
                            for (h = 0; h < Fields.Count; h++)
                            {
                                var feld = Fields[h];
                                if (filt.IaId == feld.IaId && filt.IaIdDbf == feld.IaIdDbf)
                                {
                                    CloneVorhanden = true;
                                    break;
                                }
                            }
                            if (!CloneVorhanden)
                            {
                                var FieldClone = new FieldModel() { IaId = filt.IaId, IaIdDbf = filt.IaIdDbf, IaCol = -1 };
                                Fields.Add(FieldClone);
                            }
                            // An OR filter, or a calculated filter whose last field is still
                            // hidden, makes the field at index h visible with IaCol 0, so that its
                            // column is selected.
                            if (filt.Or || (filt.IaId < 1000 && Fields[Fields.Count - 1].IaCol == -1))
                            {
                                var FieldNeu = Fields[h];
                                FieldNeu.IaCol = 0;
                                Fields[h] = FieldNeu;
                            }
                        }
                    }
                }
                // The flags are cleared again just before column building, which is where they get
                // set.
                y = a = viewsql = false;
                string strjoin = "", modijoin = "";
                vorkCalcs = new List<(string, string)>();

                // Every field is turned into SQL here. Fields of 1000 and above are looked up in
                // Itab twice: by IaIdDbf for the table, and by IaId for the column. Lower ids are
                // calculated columns. A missing itab row ends the loop with a failure.
                if (runOk && UserSql.IsEmpty())
                {
                    // fApplyR1CSqlEnht
                    foreach (var field in Fields)
                    {
                        var isJoin = false;
                        if (field.IaId >= 1000)
                        {
                            // The first lookup uses the table id. Its field_alia, when set,
                            // replaces the table name in column names and joins.
                            var taItabRow = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == field.IaIdDbf).FirstOrDefault();
                            if (taItabRow == null)
                            {
                                runOk = new DDretBool(false, string.Format("{0}\r\nField-DBF-ID {1}", dnI18n.Properties.Resources._t1042_in_tabelle_itab_nicht_gefunden, field.IaIdDbf), Caption);
                                break;
                            }

                            var fieldalia = taItabRow.Field<string>("field_alia").TrimAll();
                            // The second lookup uses the field's own id and supplies the table
                            // name, expression, type, length, decimals and the other column data.
                            taItabRow = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == field.IaId).FirstOrDefault();
                            if (taItabRow == null)
                            {
                                runOk = new DDretBool(false, string.Format("{0}\r\nField-ID {1}", dnI18n.Properties.Resources._t1042_in_tabelle_itab_nicht_gefunden, field.IaId), Caption);
                                break;
                            }

                            // The table name is the alias from the table row when one is set,
                            // otherwise the field_dbf of the column row.
                            var fielddbf = string.IsNullOrWhiteSpace(fieldalia) ? taItabRow.Field<string>("field_dbf").TrimAll() : fieldalia;
                            field.Dbf = fielddbf;
                            // Nequ is tested later: hidden filter fields with an empty Nequ can
                            // skip their relation.
                            field.Nequ = taItabRow.Field<string>("field_nequ").TrimAll();
                            // Expression joins field_expr and field_exp1 with a single space. The
                            // CALC marker checks and the InternFilter scan read this text.
                            field.Expression = taItabRow.Field<string>("field_expr").TrimAll() + " " + taItabRow.Field<string>("field_exp1").TrimAll();
                            // Length sets the size of the char placeholders, for example char(30)
                            // for a length of 30.
                            field.Length = taItabRow.Field<int>("field_len");

                            //hier ist das Standardverhalten Table-Nachkommastellen mit fest 2
                            var hasDecFromField = false;
                            var hasDecZero = false;
                            // A report Dec of 0 means "use itab's field_dec", and hasDecZero
                            // records whether that is also 0. Any other value counts as an
                            // explicit setting, where 100 stands for an explicit 0. So an iadec of
                            // 100 gives Dec 0 with hasDecFromField true, while an iadec of 0 with
                            // a field_dec of 2 gives Dec 2 with both flags false.
                            if (field.Dec == 0)
                            {
                                field.Dec = taItabRow.Field<int>("field_dec");
                                hasDecZero = field.Dec == 0;
                            }
                            else
                            {
                                hasDecFromField = true;
                                if (field.Dec == 100)
                                {
                                    field.Dec = 0;
                                }
                            }

                            //Einschub wegen 4 Stellen:
                            if (field.IaId >= 9688 && field.IaId <= 9699 && fenvoBex.Global.VkDez.Value == 4)
                            {
                                // For the id range in the condition, and when VkDez is 4, Dec is
                                // forced to 4, whatever was set above.
                                field.Dec = 4;
                            }

                            // From here on, the itab field_type decides the type letter used
                            // below: N, C, D or M.
                            field.IaCalcTyp = taItabRow.Field<string>("field_type").FirstOrDefault();
                            // Long is the readable field description that goes into the failure
                            // message when a relation is missing.
                            field.Long = Get_FeldDescript(Itab, taItabRow);
                            field.ArrayName = taItabRow.Field<string>("field_arr").TrimAll();
                            // A field_name containing CALC marks an itab calculated column. Every
                            // other name is treated as a plain column of its table.
                            var fieldName = taItabRow.Field<string>("field_name").TrimAll();
                            // CALC- spezial Behandlung
                            if (fieldName.Contains("CALC"))
                            {
                                // A CALC column keeps its itab name as Feldname. That name is the
                                // result column that vorkCalcs fills and that the InternFilter
                                // scan tests. It is also checked against the fixed name lists
                                // below, which set y or a.
                                field.Feldname = fieldName;
                                // FELD_PARTEIGR
                                if (!y)
                                    y = fieldName == "CALC_00470" || fieldName == "CALC_00471" || fieldName == "CALC_00472" || fieldName == "CALC_00720" || fieldName == "CALC_00721" || fieldName == "CALC_00722" || fieldName == "CALC_00723" || fieldName == "CALC_00724";
                                // FELD_AUSZEIT
                                if (!a)
                                    a = fieldName == "CALC_00731" || fieldName == "CALC_00732" || fieldName == "CALC_00733" || fieldName == "CALC_00734" || fieldName == "CALC_00735" || fieldName == "CALC_00736" || fieldName == "CALC_00737" || fieldName == "CALC_00738" || fieldName == "CALC_00739" || fieldName == "CALC_00740" || fieldName == "CALC_00741" ||
                                        fieldName == "CALC_00742" || fieldName == "CALC_00743" || fieldName == "CALC_00744" || fieldName == "CALC_00745" || fieldName == "CALC_00746";

                                // [FILTER_EXIST]-Spezial Behandlung
                                if ("[FILTER_EXIST]".Occurence(field.Expression, false) > 0 || "[FILTER_EXIST1]".Occurence(field.Expression, false) > 0 || "[FILTER_EXIST_SER]".Occurence(field.Expression, false) > 0)
                                {
                                    // An expression that carries any of the FILTER_EXIST markers
                                    // hides the column (IaCol -1), so it is used only inside
                                    // filtering.
                                    field.IaCol = -1;
                                }

                                // Join bei Calc
                                if ("[JOIN]".Occurence(field.Expression, false) > 0)
                                {
                                    // When the expression contains [JOIN], the text before the
                                    // marker becomes the column expression. The rest, with the
                                    // markers turned into spaces, is added to strjoin as a LEFT
                                    // JOIN, which is appended after the relation joins.
                                    isJoin = true;
                                    field.Name = taItabRow.Field<string>("field_expr").Substring(0, "[JOIN]".IndexOfNth(taItabRow.Field<string>("field_expr"), 0) - 1);
                                    field.Expression = field.Expression.Substring("[JOIN]".IndexOfNth(field.Expression, 0));
                                    strjoin += string.Format(" LEFT JOIN {0}", new StringBuilder(field.Expression).Replace("[JOIN]", " "));
                                    field.Expression = field.Name;
                                }
                                // An expression starting with "_ws" takes a value from workstation
                                // settings instead of a column. After lower-casing, the brackets
                                // are removed: "_ws[12]" becomes "12" and reads ExeStart.DDws key
                                // 12, while "_wsglob[3]" becomes "glob3", whose text after the
                                // first four characters, "3", reads ExeStart.DDwsglob. The value
                                // is cast to numeric(15, Dec). When the number does not parse,
                                // Name is left unchanged.
                                if (taItabRow.Field<string>("field_expr").Truncate(3) == "_ws")
                                {
                                    var globtemp = taItabRow.Field<string>("field_expr").Substring(3).ToLower();
                                    if (globtemp.Contains("glob"))
                                    {
                                        globtemp = string.Join("", globtemp.Split('[', ']'));
                                        if (int.TryParse(globtemp.Substring(4), out var idd))
                                        {
                                            field.Name = string.Format("CAST({0} as numeric(15, {1})) ", ExeStart.DDwsglob.GetKeyInt(idd), field.Dec);
                                        }
                                    }
                                    else
                                    {
                                        globtemp = string.Join("", globtemp.Split('[', ']'));
                                        if (int.TryParse(globtemp, out var idd))
                                        {
                                            field.Name = string.Format("CAST({0} as numeric(15, {1})) ", ExeStart.DDws.GetKeyInt(idd), field.Dec);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!isJoin)
                                    {
                                        // Join columns already set Name from the part before
                                        // [JOIN], so only other CALC columns take the full
                                        // expression here.
                                        field.Name = taItabRow.Field<string>("field_expr").TrimAll() + " " + taItabRow.Field<string>("field_exp1").TrimAll();
                                    }

                                    // Name passes through PublicVar_Eval before the type casts
                                    // wrap it.
                                    field.Name = PublicVar_Eval(field.Name);

                                    // Only numeric columns with explicit decimals are cast. On SQL
                                    // Server 11 or later, commas become points and TRY_CAST with
                                    // ISNULL turns text that cannot be converted into 0 instead of
                                    // an error. Older servers use a plain CAST. Dates turn an
                                    // empty string into NULL before the cast to SMALLDATETIME.
                                    if (hasDecFromField && field.IaCalcTyp == 'N')
                                    {
                                        field.Name = fenvoBex.Global.SqlMajorVersion.Value >= 11 ?
                                            string.Format("ISNULL(TRY_CAST(REPLACE({0}, ',', '.') as numeric(19, {1})), 0) ", field.Name, field.Dec) :
                                            string.Format("CAST({0} as numeric(19, {1}))", field.Name, field.Dec);
                                    }
                                    else if (field.IaCalcTyp == 'D')
                                    {
                                        field.Name = fenvoBex.Global.SqlMajorVersion.Value >= 11 ?
                                            "TRY_CAST(CASE WHEN " + field.Name + " = '' THEN NULL ELSE " + field.Name + " END AS SMALLDATETIME) " :
                                            "CAST(CASE WHEN " + field.Name + " = '' THEN NULL ELSE " + field.Name + " END AS SMALLDATETIME) ";
                                    }
                                }

                                // When the table has an alias, the lower-cased Name has "table."
                                // replaced by "alias." so that it refers to the aliased join. Note
                                // that the whole expression is lower-cased in this step.
                                if (!string.IsNullOrWhiteSpace(fieldalia) && !string.IsNullOrWhiteSpace(taItabRow.Field<string>("field_dbf")))
                                {
                                    string name = field.Name.ToLower();
                                    name = new StringBuilder(name).Replace(taItabRow.Field<string>("field_dbf").TrimAll().ToLower() + ".", fieldalia + ".").ToString();
                                    field.Name = name;
                                }

                                // An itab field_Add with [JOIN] only adds join text. Without it,
                                // the add-on goes into modijoin, after the control columns. The
                                // column itself is then selected as a typed placeholder, and its
                                // expression text is written in after the query through vorkCalcs.
                                if (!string.IsNullOrWhiteSpace(taItabRow.Field<string>("field_Add")))
                                {
                                    if ("[JOIN]".Occurence(taItabRow.Field<string>("field_Add"), false) > 0)
                                    {
                                        strjoin += " " + new StringBuilder(taItabRow.Field<string>("field_Add")).Replace("[JOIN]", " ").ToString();
                                    }
                                    else
                                    {
                                        modijoin += AddField(modijoin, taItabRow.Field<string>("field_Add").TrimAll());
                                        vorkCalcs.Add((fieldName, taItabRow.Field<string>("field_expr")));

                                        if (field.IaCalcTyp == 'N')
                                        {
                                            if (hasDecFromField)
                                            {
                                                field.Name = string.Format("CAST(0 AS numeric(19, {0})) ", field.Dec);
                                            }
                                            else if (hasDecZero)
                                            {
                                                // With decimals taken from itab as 0, the
                                                // placeholder is numeric(15,0). Otherwise the
                                                // default precision is 15 with 2 decimals.
                                                field.Name = "CAST(0 AS numeric(15,0)) ";
                                            }
                                            else
                                            {
                                                field.Name = "CAST(0 AS numeric(15,2)) ";
                                            }
                                        }
                                        else if (field.IaCalcTyp == 'C')
                                        {
                                            // For a Length of 30, this gives CAST('' AS char(30)).
                                            field.Name = "CAST('' AS char(" + field.Length + ")) ";
                                        }
                                        else if (field.IaCalcTyp == 'D')
                                        {
                                            field.Name = "CAST(NULL AS SMALLDATETIME)";
                                        }
                                        // A hidden placeholder is made visible, because vorkCalcs
                                        // can only fill a column that exists in the result.
                                        if (field.IaCol < 0)
                                        {
                                            field.IaCol = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //eigenes gebautes Feld für Datenausgabe
                                field.Feldname = string.Format("f{0}_{1}", field.IaId.ToString().PadLeft(5, '0'), Fields.IndexOf(field) + 1);
                                // The Feldname set above is "f", the id padded to five digits,
                                // "_", and the 1-based position in Fields. For example, id 1234 at
                                // index 2 gives "f01234_3". The casts below follow the same rules
                                // as for CALC columns.
                                field.Name = $"{fielddbf} {fieldName}";
                                if (hasDecFromField && field.IaCalcTyp == 'N')
                                {
                                    field.Name = fenvoBex.Global.SqlMajorVersion.Value >= 11 ?
                                        string.Format("ISNULL(TRY_CAST(REPLACE({0}, ',', '.') as numeric(19, {1})), 0) ", field.Name, field.Dec) :
                                        string.Format("CAST({0} as numeric(19, {1}))", field.Name, field.Dec);
                                }
                                else if (field.IaCalcTyp == 'D')
                                {
                                    field.Name = fenvoBex.Global.SqlMajorVersion.Value >= 11 ?
                                        "TRY_CAST(CASE WHEN " + field.Name + " = '' THEN NULL ELSE " + field.Name + " END AS SMALLDATETIME) " :
                                        "CAST(CASE WHEN " + field.Name + " = '' THEN NULL ELSE " + field.Name + " END AS SMALLDATETIME) ";
                                }
                            }
                        }
                        else
                        {
                            // Calculated columns (id below 1000) with their own SQL make viewsql
                            // true and keep that Name. The type branch after this gives a typed
                            // placeholder to the others.
                            if (field.IaId != 0)
                            {
                                // A numeric column with its own SQL is wrapped in numeric(15,
                                // Dec). Both branches name the column CALC plus the id, for
                                // example CALC42.
                                if (!string.IsNullOrWhiteSpace(field.UserSql))
                                {
                                    viewsql = true;
                                    field.Name = field.UserSql.TrimAll();
                                    field.Feldname = $"CALC{field.IaId}";

                                    if (field.IaCalcTyp == 'N')
                                    {
                                        field.Name = string.Format("CAST({0} as numeric(15, {1}))", field.Name, field.Dec);
                                    }
                                }
                                else
                                {
                                    field.Feldname = $"CALC{field.IaId}";
                                    // Without its own SQL, the column is treated as 254 characters
                                    // wide. For type C this gives CAST('' AS char(254)).
                                    field.Length = 254;
                                }
                                if (!string.IsNullOrWhiteSpace(field.UserSql))
                                {
                                    // own SQL is kept as set above
                                }
                                else if (field.IaCalcTyp == 'C')
                                {
                                    field.Name = string.Format("CAST('' AS char({0}))", field.Length);

                                }
                                else if (field.IaCalcTyp == 'D')
                                {
                                    field.Name = "CAST(null AS datetime) ";
                                }
                                else
                                {
                                    // Every type that is not C or D, including N and an empty type
                                    // letter, gets a numeric zero with the field's decimals, for
                                    // example numeric(15, 2).
                                    field.Name = string.Format("CAST(0 as numeric(15, {0}))", field.Dec);
                                }
                            }
                        }
                    }
                }

                // The lazy body runs on the first read of InternFilter.Value, not here. It uses
                // the runOk and UserSql values at that moment. Within this method that read
                // happens at the check below, after the columns are built. The keys count up from
                // 0, and Index is the field's position in Fields.
                fenvoBex.Global.InternFilter = new Lazy<Dictionary<int, InternFilterModel>>(() =>
                 {
                     Dictionary<int, InternFilterModel> dict = new Dictionary<int, InternFilterModel>();
                     if (runOk && UserSql.IsEmpty())
                     {
                         var index = 0;
                         foreach (var feld in Fields)
                         {
                             // CALC fields keep their full itab name, so Feldname is tested for
                             // containing "CALC". Fields that match are numbered in order from
                             // 0.
                             if (feld.IaId >= 1000 && feld.Feldname.Contains("CALC") && "}".Occurence(feld.Expression, false) > 0 && "{".Occurence(feld.Expression, false) > 0)
                             {
                                 dict.Add(index, new InternFilterModel()
                                 {
                                     Index = Fields.IndexOf(feld),
                                     Expression = feld.Expression,
                                     IaKon = feld.IaKon1
                                 });
                                 index++;
                             }
                         }
                     }
                     return dict;
                 });

                bool forWhat = false;

                if (runOk)
                {
                    //Filter Aufbau
                   if (UserSql.IsEmpty())
                   {
                       // testkonst is true when any filter has a Konst other than 1.
                       bool testkonst = Filters != null && Filters.Any(x => x.Konst != 1);

                       // InternFilterWerte is reset to a lazy, empty dictionary for each built
                       // report before the value loop below reads it.
                       fenvoBex.Global.InternFilterWerte = new Lazy<Dictionary<int, InternFilterWerteModel>>(() =>
                       {
                           return new Dictionary<int, InternFilterWerteModel>(); 
                       });

                       // When filter values or brace placeholders are present, the method stops
                       // before SQL is built: forWhat is set and runOk.elOk becomes false. No
                       // query runs, no iaprot row is written, and null is returned. A header
                       // description that is not SQL is kept in HeaderBeschreibung.
                       if (testkonst || fenvoBex.Global.InternFilter.Value.Count > 0)
                       {
                           //Zeilen zu Filterwerten
                           if (!string.IsNullOrWhiteSpace(IaHeaderRow.Field<string>("ihBeschr")) && !IaHeaderRow.Field<string>("ihBeschr").TrimStart().ToLower().StartsWith("select"))
                           {
                               HeaderBeschreibung = IaHeaderRow.Field<string>("ihBeschr");
                           }
                           foreach (InternFilterWerteModel filterWert in fenvoBex.Global.InternFilterWerte.Value.Values)
                           {
                               // For each filter value, the braces are stripped from the field's
                               // expression. In Name, the value's Text is replaced with its Name,
                               // with StrTran using 1, 1 for the start and the count of
                               // occurrences, and then the braces are stripped there too.
                               var expression = Fields.ElementAt(filterWert.Index).Expression;
                               expression = expression.FindAndReplaceChars("{}", "");
                               Fields[filterWert.Index].Expression = expression;
                               var name = Fields[filterWert.Index].Name;
                               name = VFPToolkit.Strings.StrTran(name, filterWert.Text, filterWert.Name, 1, 1);
                               name = name.FindAndReplaceChars("{}", "");
                               Fields[filterWert.Index].Name = name;
                           }
                           forWhat = true;
                           runOk.elOk = false;
                       }
                   }
                   else
                   {
                       //***
                       //*** Hier innerhalb beliebige SQL
                       //***
                       var userSql = "";
                       
                       // The free-SQL path sets runOk from the result of Filter_user_sql.
                       runOk = Filter_user_sql(userSql);
                   }
                }
                if (runOk && UserSql.IsEmpty())
                {
                    // Primartabelle bestimmen
                    DataRow taItabRow = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == IaHeaderRow.Field<int>("ihfileid")).FirstOrDefault();
                    if (taItabRow == null)
                    {
                        runOk = new DDretBool(false, String.Format("Field-ID {0} ", Fields.ElementAt(Fields.Count - 1).IaId) +
                                dnI18n.Properties.Resources._t1042_in_tabelle_itab_nicht_gefunden + " \r\n " + dnI18n.Properties.Resources._t1043_fehler_bei_lesen_primaertabelle, Caption);
                    }

                    // PrimaryTable is lazy. When the row is missing it yields an empty string, so
                    // reading it later does not throw.
                    fenvoBex.Global.PrimaryTable = new Lazy<string>(() =>
                    {
                        return taItabRow != null ? taItabRow.Field<string>("field_dbf") : "";
                    });
                }

                // Verknüpfungen bestimmen
                Relations = null;
                // Relations holds the primary table's relation rows with rela_ord above 0, in
                // rela_ord order. Only those with Chain ">CHAIN" start switched on. Fields from
                // other tables switch on further ones, and the chain pass below can switch on
                // more.
                if (runOk && UserSql.IsEmpty())
                {
                    Relations = itabtable1.AsEnumerable()
                           .Where(rela => rela.Field<int>("rela_id") == IaHeaderRow.Field<int>("ihfileid") && rela.Field<int>("rela_ord") > 0)
                           .OrderBy(rela => rela.Field<int>("rela_ord"))
                           .Select(rela => new RelationModel
                           {
                               Ord = rela.Field<int>("rela_ord"),
                               Rid = rela.Field<int>("rela_rid"),
                               Key = rela.Field<string>("rela_key"),
                               Join = rela.Field<string>("rela_join"),
                               Chain = rela.Field<string>("rela_chain"),
                               Switch = rela.Field<string>("rela_chain") == ">CHAIN",
                               Key2 = rela.Field<string>("rela_key2")
                           })
                           .ToList(); //ToList zum entkoppeln

                    // Relation fuer Feldliste
                    foreach (FieldModel field in Fields)
                    {
                        // Only columns from a table other than the primary one need a join.
                        if (field.IaId >= 1000 && field.Dbf.TrimAll() != fenvoBex.Global.PrimaryTable.Value)
                        {
                            var eRela = false;
                            // A hidden filter-only column with an empty Nequ, whose filter uses
                            // operator 11, skips the relation lookup, so no join is added for it.
                            if (field.IaCol < 0 && string.IsNullOrWhiteSpace(field.Nequ))
                            {
                                // nicht verwendete Joins ausschliessen
                                if (Filters != null)
                                {
                                    eRela = Filters.Any(filter => filter.IaId == field.IaId && filter.IaIdDbf == field.IaIdDbf && filter.Operator == 11);
                                }
                            }

                            if (!eRela)
                            {
                                var matchFound = false;
                                // The first relation whose Rid is the field's table is switched
                                // on, and the loop stops there.
                                foreach (RelationModel rela in Relations)
                                {
                                    if (rela.Rid == field.IaIdDbf)
                                    {
                                        rela.Switch = true;
                                        matchFound = true;
                                        break;
                                    }
                                }

                                if (!matchFound)
                                {
                                    // When Relations has no entry for the table, a second search
                                    // pairs rows of itabtable1 on rela_id and rela_rid. The first
                                    // match is appended with Ord 0, no chain and Switch true, so
                                    // its join is placed after the ordered ones.
                                    var itabrela = itabtable1.AsEnumerable()
                                        .Where(tmp1 => tmp1.Field<int>("rela_id") == IaHeaderRow.Field<int>("ihfileid"))
                                        .Join(itabtable1.AsEnumerable(), tmp1 => tmp1.Field<int>("rela_id"), tmp2 => tmp2.Field<int>("rela_rid"), (tmp1, tmp2) => new { tmp1, tmp2 })
                                        .Where(c => c.tmp2.Field<int>("rela_rid") == field.IaIdDbf && c.tmp2.Field<int>("rela_ord") > 0)
                                        .OrderBy(c => c.tmp1.Field<int>("rela_ord"))
                                        .Select(c => c.tmp2);

                                    if (itabrela != null && itabrela.Any())
                                    {
                                        var lost = itabrela.FirstOrDefault();
                                        matchFound = true;
                                        Relations.Add(new RelationModel()
                                        {
                                            Ord = 0,
                                            Rid = lost.Field<int>("rela_rid"),
                                            Key = lost.Field<string>("rela_key"),
                                            Key2 = lost.Field<string>("rela_key2"),
                                            Join = lost.Field<string>("rela_join"),
                                            Chain = "",
                                            Switch = true
                                        });
                                    }
                                }

                                if (!matchFound)
                                {
                                    // The field loop does not stop at this point, so a later field
                                    // without a relation replaces this message with its own.
                                    runOk = new DDretBool(false, dnI18n.Properties.Resources._t1044_verknuepfung_in_itabrela_nicht_gefunden + "\r\n"
                                                                 + String.Format("(ID {0} : {1} {2})", field.IaId, dnI18n.Properties.Resources._tsg_681, field.Long.TrimAll()) + "\r\n", Caption);
                                }
                            }
                        }
                    }
                }

                string fromsql = "";

                if (runOk)
                {

                    // Join SQL is built only for reports built from field rows. Free SQL gets an
                    // empty fromsql.
                    if (string.IsNullOrWhiteSpace(UserSql))
                    {
                        // Chain show all
                        if (Relations != null && Relations.Count > 0)
                        {
                            var cultureInfo = CultureInfo.InvariantCulture;
                            var styles = NumberStyles.Any;
                            // Each pass can switch on more relations through their Chain. The loop
                            // ends after a pass that changes nothing. Switch only goes from false
                            // to true, and Relations does not grow inside the loop, so there are
                            // at most Relations.Count + 1 passes.
                            while (true)
                            {
                                var newrelas = new List<int>();
                                var refresh = false;
                                foreach (RelationModel rela in Relations)
                                {
                                    if (rela.Switch && rela.Chain == "+")
                                    {
                                        _ = int.TryParse(rela.Chain, styles, cultureInfo, out int ni);
                                        newrelas.Add(ni);

                                        if (rela.Chain.IndexOf(",")+1 > 0)
                                        {
                                            // Bedingung wenn zwingend und an bestimmter Position
                                            newrelas = new List<int>();
                                            string[] allReplacements = rela.Chain.Split(',');
                                            foreach (string repl in allReplacements)
                                            {
                                                if (repl.StartsWith("+"))
                                                {
                                                    _ = int.TryParse(rela.Chain.Substring(1), styles, cultureInfo, out ni);
                                                    newrelas.Add(ni);
                                                }
                                                else
                                                {
                                                    newrelas.Add(0);
                                                }
                                            }

                                        }

                                        foreach (int relanr in newrelas)
                                        {
                                            // The positions are 0-based indexes into Relations. A
                                            // position past the end, or one that is already
                                            // switched on, is ignored.
                                            if (Relations.Count > relanr && !Relations.ElementAt(relanr).Switch)
                                            {
                                                Relations.ElementAt(relanr).Switch = true;
                                                refresh = true;
                                            }
                                        }
                                    }
                                }
                                if (!refresh)
                                {
                                    break;
                                }
                            }

                            // Sql gemaess Verkn generieren
                            foreach (RelationModel relation in Relations)
                            {
                                if (relation.Switch)
                                {
                                    string joinchar;
                                    if (relation.Join == "I")
                                    {
                                        joinchar = "JOIN ";
                                    }
                                    else if (relation.Join == "L")
                                    {
                                        joinchar = "Left JOIN ";
                                    }
                                    else if (relation.Join == "R")
                                    {
                                        joinchar = "Right JOIN ";
                                    }
                                    else joinchar = "";

                                    if (!string.IsNullOrWhiteSpace(joinchar))
                                    {
                                        joinchar += "\r\n";
                                    }

                                    // The joined table's Itab row is looked up by Rid. When it is
                                    // missing, the run fails, and the loop stops without adding
                                    // more joins.
                                    DataRow IaHeaderRow_Rela = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == relation.Rid).FirstOrDefault();
                                    if (IaHeaderRow_Rela == null)
                                    {
                                        runOk = new DDretBool(false, dnI18n.Properties.Resources._t1044_verknuepfung_in_itabrela_nicht_gefunden + "\r\n"
                                             + dnI18n.Properties.Resources._tsg_681 + " ID " + relation.Rid + " " + dnI18n.Properties.Resources._t0537_2_nicht_gefunden + "\r\n", Caption);
                                        break;
                                    }
                                    // The left side of the join is the table name alone when there
                                    // is no alias. With an alias and an expression, it is the
                                    // table name with the expression appended, followed by AS
                                    // alias. With an alias only, it is the table name AS alias.
                                    string joinexpr1left;
                                    if (string.IsNullOrWhiteSpace(IaHeaderRow_Rela.Field<string>("field_alia")))
                                    {
                                        joinexpr1left = IaHeaderRow_Rela.Field<string>("field_dbf").TrimAll();
                                    }
                                    else if (!string.IsNullOrWhiteSpace(IaHeaderRow_Rela.Field<string>("field_expr")))
                                    {
                                        joinexpr1left = IaHeaderRow_Rela.Field<string>("field_dbf").TrimAll() + IaHeaderRow_Rela.Field<string>("field_expr").TrimAll();
                                        joinexpr1left = joinexpr1left + " AS " + IaHeaderRow_Rela.Field<string>("field_alia").TrimAll();
                                        fromsql = PublicVar_Eval(fromsql);
                                        // For a source that calls dbo.m_PfadKat (matched in lower
                                        // case), two placeholder tokens are filled in: the primary
                                        // table, and a number chosen by whether the primary table
                                        // is KOKATAR.
                                        if (joinexpr1left.ToLower().IndexOf("dbo.m_PfadKat".ToLower()) + 1 > 0)
                                        {
                                            joinexpr1left = new StringBuilder(joinexpr1left).Replace("KKKKKKKKK", $"'{fenvoBex.Global.PrimaryTable}'").ToString();
                                            joinexpr1left = new StringBuilder(joinexpr1left).Replace("AAAAAAAAAA", (fenvoBex.Global.PrimaryTable.Value.TrimAll().ToUpper() == "KOKATAR" ? ExeStart.DDman.nKatArtikel : ExeStart.DDman.nKatAel).ToString()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        joinexpr1left = IaHeaderRow_Rela.Field<string>("field_dbf").TrimAll() + " AS " + IaHeaderRow_Rela.Field<string>("field_alia").TrimAll();
                                    }
                                    // joinexpr2 is the relation key followed by " AS " and the
                                    // joined table's alias, passed through PublicVar_Eval below.
                                    // It becomes the text after ON.
                                    var joinexpr2 = relation.Key.TrimAll() + " AS " + IaHeaderRow_Rela.Field<string>("field_alia");

                                    if (IaHeaderRow.Field<int>("ihfileid") == 1598 && relation.Rid == 1963 && ExeStart.DDdspath.LizenzName == "JALROVAN")
                                    {
                                        joinexpr2 = "LEFT JOIN vsupsdbn with(nolock) on ubbelnr = bsbelnr and ubbeltyp=bsbeltyp and ubmankey = bsmankey LEFT JOIN vsupsdat with(nolock) on udintnr = ubintnr";
                                    }
                                    joinexpr2 = PublicVar_Eval(joinexpr2);

                                    if (string.IsNullOrWhiteSpace(joinchar))
                                    {
                                        fromsql += joinexpr2 + " ";
                                    }
                                    else
                                    {
                                        // Sources built from an expression are joined without a
                                        // table hint. Plain tables get WITH(NOLOCK).
                                        if (!string.IsNullOrWhiteSpace(IaHeaderRow_Rela.Field<string>("field_expr")))
                                        {
                                            fromsql += joinchar + joinexpr1left + " ON " + joinexpr2 + " ";
                                        }
                                        else
                                        {
                                            fromsql += joinchar + joinexpr1left + " WITH(NOLOCK) ON " + joinexpr2 + " ";
                                        }

                                        if (!string.IsNullOrWhiteSpace(joinexpr2))
                                        {
                                            // In the DSINFO and DSAUTOMAIL projects with an active
                                            // mandant, and in DSMAIN only when the per-mandant
                                            // setting is on, the join condition is restricted to
                                            // the current mandant. Transparent-Vsup reports and
                                            // the all-mandants flag skip this.
                                            if ((ExeStart.DDdspath._ds_Projekt == "DSINFO" && ExeStart.DDman.nAktiverMandant > 0) ||
                                                (ExeStart.DDdspath._ds_Projekt == "DSMAIN" && ExeStart.DDve._ve570InfoAuswertungProMandant && ExeStart.DDman.nAktiverMandant > 0) ||
                                                (ExeStart.DDdspath._ds_Projekt == "DSAUTOMAIL" && ExeStart.DDman.nAktiverMandant > 0))
                                            {
                                                if (!isTranspVsup && !ExeStart.DDvbkenn._vb_dsinfoAlleMandanten)
                                                {
                                                    string val1 = IaHeaderRow_Rela.Field<string>("field_mand").TrimAll();
                                                    string val2 = IaHeaderRow_Rela.Field<string>("field_mval").TrimAll();
                                                    // The condition is added only when field_mand names
                                                    // a column that does not already appear in the
                                                    // upper-cased joinexpr2, so field_mand has to be
                                                    // written in upper case for that test to match.
                                                    // field_mval must start with _gn or _dsfina.
                                                    if (!string.IsNullOrWhiteSpace(val1) && !joinexpr2.ToUpper().Contains(val1))
                                                    {
                                                        if (val2.StartsWith("_gn") || val2.StartsWith("_dsfina"))
                                                        {
                                                            int mandantnr = ExeStart.DDman.ExtractMandantFromDBField(val2);
                                                            fromsql = fromsql + " and ";
                                                            if (!string.IsNullOrWhiteSpace(IaHeaderRow_Rela.Field<string>("field_alia")))
                                                            {
                                                                fromsql = fromsql + IaHeaderRow_Rela.Field<string>("field_alia").TrimAll();
                                                            }
                                                            else
                                                            {
                                                                fromsql = fromsql + IaHeaderRow_Rela.Field<string>("field_dbf").TrimAll();
                                                            }

                                                            // For the alias "kd", the column "KDMANKEY" and
                                                            // mandant 3, this appends " and kd.KDMANKEY = 3 " to
                                                            // the ON clause just written.
                                                            fromsql = fromsql + String.Format(".{0} = {1} ", val1, mandantnr);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(strjoin))
                            {
                                fromsql = fromsql + " \r\n" + strjoin;
                            }
                        }
                    }
                }

                // For these ids, the MEMO column alias uses the field's Feldname. For every other
                // id it uses the numeric id.
                var modi = new List<int>() { 11030, 11031, 11032, 11033, 11034, 11035, 11036, 11037, 11038, 11039, 11040 };
                // WS-Memos konvertieren
                string retdnField = "";
                // The select list is built as ", expr AS name" entries. Memo columns, and char
                // columns with their own SQL, add two entries: a 254-character column under
                // Feldname and the full expression after "AS MEMO". Hidden columns (IaCol below 0)
                // are left out.
                if (runOk && UserSql.IsEmpty())
                {
                    bool recalcchar;
                    foreach (var field in Fields)
                    {
                        var mucke = field.UserSql;
                        recalcchar = !string.IsNullOrWhiteSpace(mucke) && field.IaCalcTyp == 'C';
                        if (field.IaCalcTyp == 'M' || recalcchar)
                        {
                            // fill with blank needed to ensure that EXCEL will receive a string of correct length and not just one connected to data type memo
                            if (recalcchar)
                            {
                                // A char column with its own SQL is cut to its first 254
                                // characters under Feldname.
                                retdnField += ", substring(" + field.Name.TrimAll() + ", 1, 254) AS " + field.Feldname.TrimAll();
                            }
                            else
                            {
                                retdnField += ", space(254) AS " + field.Feldname.TrimAll();
                            }
                            retdnField += ", " + field.Name.TrimAll() + " AS MEMO " + (modi.Contains(field.IaId) ? field.Feldname.TrimStart() : field.IaId.ToString());
                        }
                        else
                        {
                            // Every other column is added here, except hidden ones (IaCol below 0).
                            if (field.IaCol >= 0)
                            {
                                // Each visible column passes through PublicVar_Eval once more
                                // before it is added.
                                retdnField += ", " + PublicVar_Eval(field.Name.TrimAll()) + " AS " + field.Feldname;
                            }
                        }

                        // After each field, a line break is added when the last line is longer
                        // than 50 characters. These breaks are all turned into spaces after the
                        // loop.
                        if (retdnField.Contains(Environment.NewLine))
                        {
                            int anzahlZeilenlangerVorigerZeilen = retdnField.Occurence(Environment.NewLine, false);
                            var vorigeZeile = retdnField.Extract(Environment.NewLine, Environment.NewLine, anzahlZeilenlangerVorigerZeilen);
                            var vorigeZeileLength = vorigeZeile.Length;
                            var newLine = vorigeZeileLength > 50 ? Environment.NewLine : "";

                            retdnField += newLine;
                        }
                        else
                        {
                            if (retdnField.Length > 50)
                            {
                                retdnField += Environment.NewLine;
                            }
                        }
                    }

                    if (retdnField.Length > 0)
                    {
                        // Only the character at index 0, the leading comma of the first entry, is
                        // removed. For example, ", a AS x, b AS y" becomes " a AS x, b AS y".
                        retdnField = new StringBuilder(retdnField).Replace(",", "", 0, 1).ToString();
                    }
                    retdnField = retdnField.Replace(Environment.NewLine, " ");
                }

                var ausVonZ = "";

                var selectSql = "";
                if (runOk && UserSql.IsEmpty())
                {
                    string retwhere = "";
                    if (Filters != null)
                    {
                        // The equality flags are reset before the filters are read in order. After
                        // each ReadFilter call, InsertSql and FilterJoin are checked. The last
                        // non-empty InsertSql becomes the prefix ausVonZ, and FilterJoin is
                        // appended to fromsql only when InsertSql is also set.
                        FirstEquId = false;
                        NextEquId = false;
                        LastEquId = false;

                        foreach (FilterModel filter in Filters)
                        {
                            retwhere = ReadFilter(filter, retwhere);
                            if (!String.IsNullOrWhiteSpace(FilterJoin) || !String.IsNullOrWhiteSpace(InsertSql))
                            {
                                if (!String.IsNullOrWhiteSpace(InsertSql))
                                {
                                    ausVonZ = InsertSql;
                                    if (!String.IsNullOrWhiteSpace(FilterJoin))
                                    {
                                        fromsql = fromsql + FilterJoin;
                                    }
                                }
                            }
                        }
                    }

                    // ReadFilter's accumulated text is followed by WhereIn, closed with ")".
                    selectSql = retwhere + ((!string.IsNullOrWhiteSpace(WhereIn)) ? WhereIn + ")" : "");

                    // nicht automatisch hinzugefügt wenn DSMAIN und ENV=FALSE
                    if ((ExeStart.DDdspath._ds_Projekt == "DSINFO" && ExeStart.DDman.nAktiverMandant > 0)
                        || (ExeStart.DDdspath._ds_Projekt == "DSMAIN" && ExeStart.DDman.nAktiverMandant > 0 && ExeStart.DDve._ve570InfoAuswertungProMandant)
                        || (ExeStart.DDdspath._ds_Projekt == "DSAUTOMAIL" && ExeStart.DDman.nAktiverMandant > 0))
                    {
                        if (!isTranspVsup && !ExeStart.DDvbkenn._vb_dsinfoAlleMandanten)
                        {
                            // The same mandant rule as for the joins is applied to the primary
                            // table. Its condition is appended to fromsql after all the joins.
                            var fields = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == IaHeaderRow.Field<int>("ihfileid"));
                            if (fields != null && fields.Any())
                            {
                                var field = fields.First();
                                string val1 = field.Field<string>("field_mand").TrimAll();
                                string val2 = field.Field<string>("field_mval").TrimAll();
                                // The primary-table condition is added only when field_mand names
                                // a column.
                                if (!string.IsNullOrWhiteSpace(val1))
                                {
                                    if (val2.StartsWith("_gn") || val2.StartsWith("_dsfina"))
                                    {
                                        int mandantnr = ExeStart.DDman.ExtractMandantFromDBField(val2);
                                        fromsql = fromsql + " and ";
                                        if (!string.IsNullOrWhiteSpace(field.Field<string>("field_alia")))
                                        {
                                            fromsql = fromsql + field.Field<string>("field_alia").TrimAll();
                                        }
                                        else
                                        {
                                            fromsql = fromsql + field.Field<string>("field_dbf").TrimAll();
                                        }
                                        fromsql = fromsql + String.Format(".{0} = {1} ", val1, mandantnr);
                                    }
                                }
                            }
                        }
                    }
                }

                if (runOk && UserSql.IsEmpty())
                {
                    // Relation rows of the primary table with rela_ord 0 are not joins. The first
                    // of them adds " AND " followed by its key and key2 to the WHERE text.
                    var relat = itabtable1.AsEnumerable()
                        .Where(rela => rela.Field<int>("rela_id") == IaHeaderRow.Field<int>("ihfileid") && rela.Field<int>("rela_ord") == 0)
                        .Select(rela => new RelationModel()
                        {
                            Key = rela.Field<string>("rela_key"),
                            Key2 = rela.Field<string>("rela_key2")
                        }).ToList();

                    if (relat != null && relat.Count > 0)
                    {
                        selectSql = selectSql + " AND " + relat.First().Key.Trim() + relat.First().Key2.Trim();
                    }
                    if (!string.IsNullOrWhiteSpace(selectSql))
                    {
                        // The text is made into a WHERE clause by removing its first AND. For
                        // example, " AND a=1 AND b=2" becomes "WHERE   a=1 AND b=2".
                        selectSql = "WHERE " + VFPToolkit.Strings.StrTran(selectSql, "AND", "", 1, 1);
                    }
                }

                // alles soweit hingebaut, jetzt erfolgt die Ausführung

                if (runOk)
                {
                    if (a)
                    {
                        // With any field from the "a" list, bpzusatzxml is selected as zusatzxml
                        // so that Replace_aus_xml can read it after the query.
                        retdnField = retdnField + ", bpzusatzxml as zusatzxml ";
                    }

                    if (!string.IsNullOrWhiteSpace(UserSql))
                    {
                        // Free SQL runs exactly as the header holds it. None of the built parts
                        // are added to it.
                        strmaska = UserSql;
                    }
                    else
                    {
                        selectSql = PublicVar_Eval(selectSql);
                        if (y)
                        {
                            if (!String.IsNullOrWhiteSpace(selectSql))
                            {
                                // With any field from the "y" list, the rows are limited by a
                                // MLLAGER subquery, added with AND or WHERE depending on whether a
                                // WHERE clause already exists.
                                selectSql = selectSql + " AND MLLAGER = (select top 1 mllager from AELLAGER with(nolock) where MLIDNR = aridnr AND mlmankey = armankey)";
                            }
                            else
                            {
                                selectSql = selectSql + " WHERE MLLAGER = (select top 1 mllager from AELLAGER with(nolock) where MLIDNR = aridnr AND mlmankey = armankey)";
                            }
                        }

                        // The final statement is: the optional ausVonZ prefix, SELECT with the
                        // column list, four control columns (_gw_ctrl 0, _rc_ctrl '1', _gr_nr 0,
                        // _gr_zz 0) and modijoin, then FROM the primary table WITH(NOLOCK), the
                        // joins and the WHERE clause. The control columns are what the group
                        // numbering and ihprotect steps work with.
                        strmaska = ausVonZ
                            + " SELECT " + retdnField + " , CAST(0 as numeric(12,0)) AS _gw_ctrl, '1' AS _rc_ctrl , CAST(0 as numeric(12,0)) AS _gr_nr, cast(0 as int) as _gr_zz" + modijoin
                            + " FROM " + fenvoBex.Global.PrimaryTable.Value + " WITH(NOLOCK) " + fromsql + " " + selectSql;

                        if (!String.IsNullOrWhiteSpace(ausVonZ))
                        {
                            // When a prefix statement is present, the statement ends by selecting
                            // everything from #tmpInfoFi.
                            strmaska += " select * from #tmpInfoFi with (nolock)";
                        }
                    }

                    // Only the query execution below is timed for inssqldur.
                    evalWatch = Stopwatch.StartNew();

                    if (IaHeaderRow.Field<int>("ihHistDb") > 0 && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve845HistorieSqlString) && ExeStart.DDve._ve849Historie_Infomodul)
                    {
                        anzadat = DDRFreeSelect.bSuchToDataTable(strmaska);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(UserSql) || viewsql)
                        {
                            anzadat = DDRFreeSelect.bSuchToDataTable(strmaska);
                        }
                        else
                        {
                            anzadat = DDRFreeSelect.bSuchToDataTable(strmaska);
                        }
                    }

                    // This is read before the elOk check, so a failed query still logs the count
                    // it reports.
                    anzaeldeIuaeli = anzadat.enCount;
                    evalWatch.Stop();

                    if (!anzadat.elOk)
                    {
                        // A failed query becomes the runOk failure. Its message is logged, and all
                        // later stages are skipped.
                        runOk = anzadat.fErrToRetBool();
                    }
                }
                
                if (runOk)
                {
                    // CALCS UPDaten mit vorheriger Description
                    if (vorkCalcs.Count > 0 && UserSql.IsEmpty())
                    {
                        // Each CALC placeholder column found in the result gets its itab
                        // expression text written into every row. A pair whose name is not a
                        // result column is skipped.
                        foreach (var oneReplace in vorkCalcs)
                        {
                            var key = oneReplace.Item1;
                            var value = oneReplace.Item2;

                            if (anzadat.DataTable.Columns.Contains(key))
                            {
                                foreach (DataRow dr in anzadat.DataTable.AsEnumerable())
                                {
                                    dr[key] = value;
                                }
                            }
                        }
                    }

                    if (a)
                    {
                        // Runs only when a field from the "a" list was selected, because only then
                        // does the result contain zusatzxml.
                        Replace_aus_xml(anzadat);
                    }
                }

                if (runOk && UserSql.IsEmpty())
                {
                    vorkCalcs = null;
                    // memoField remembers the last memo field seen. Once it is set, its column is
                    // rewritten in every row with the id, or with the Feldname for the ids in
                    // modi, which is the key that names the matching MEMO column.
                    var memoField = default((string, string));

                    foreach (FieldModel field in Fields)
                    {
                        if (field.IaCalcTyp == 'M')
                        {
                            memoField = (field.Feldname, modi.Contains(field.IaId) ? field.Feldname.TrimStart() : field.IaId.ToString());
                        }
                        if (memoField.Item1 != null || memoField.Item2 != null)
                        {
                            // MEMO-Wert durch natürlichen Schlüssel ersetzen
                            if (anzadat.DataTable.Columns.Contains(memoField.Item1))
                            {
                                foreach (DataRow dr in anzadat.DataTable.AsEnumerable())
                                {
                                    dr[memoField.Item1] = memoField.Item2;
                                }
                            }
                        }
                    }
                }

                List<SortModel> sort = null;
                List<string> ausSort = null;
                // COMBOBOX SORT-Liste, Trick mit _gr_nr
                if (runOk && UserSql.IsEmpty())
                {
                    // In KuecheNurPositionen mode, sort stays null and no sort list is built.
                    if (Mode != Modus.KuecheNurPositionen)
                    {
                        // The sort entries are the field rows with iasort above 0, in iasort
                        // order.
                        sort = itabtable1.AsEnumerable()
                                .Where(detRow => detRow.Field<int>("ianr") == auswNr && detRow.Field<int>("iatyp") == 1 && detRow.Field<int>("iasort") > 0)
                                .OrderBy(detRow => detRow.Field<int>("iasort"))
                                .Select(detRow => new SortModel()
                                {
                                    IaId = detRow.Field<int>("iaid"),
                                    IaIdDbf = detRow.Field<int>("iaiddbf"),
                                    Desc = detRow.Field<bool>("iadesc"),
                                    Feldname = "",
                                    NoZ = detRow.Field<bool>("iasortnoz"),
                                    GesVonZ = detRow.Field<bool>("iagesvonz")
                                })
                                .ToList();
                    }
                    ausSort = new List<string>();
                    if (sort != null && sort.Count > 0)
                    {
                        foreach(SortModel sor in sort)
                        {
                            // Each sort entry takes the Feldname of the first field with the same
                            // ids. An entry without a match adds nothing, and its empty Feldname
                            // also keeps DESC from being added.
                            var getfield = Fields.Where(x => x.IaId == sor.IaId && x.IaIdDbf == sor.IaIdDbf);
                            if (getfield != null && getfield.Any())
                            {
                                foreach(FieldModel fie in getfield)
                                {
                                    ausSort.Add(fie.Feldname);
                                    sor.Feldname = fie.Feldname;
                                    break;
                                }
                            }
                            // DESC is appended to its column, so joining with ", " gives
                            // "f1 DESC, f2".
                            if (sor.Desc && !string.IsNullOrEmpty(sor.Feldname))
                            {
                                ausSort[ausSort.Count - 1] += " DESC";
                            }
                        }
                    }
                }

                List<string> ausFilter = null;
                if (runOk && UserSql.IsEmpty())
                {
                    if (Filters != null)
                    {
                        // ausFilter collects the filter texts of filters that are not group
                        // filters. The OR-type entries are gathered in orString and added as one
                        // bracketed condition.
                        ausFilter = new List<string>();
                        string orString = "";
                        foreach (FilterModel filter in Filters)
                        {
                            // fApplyR1Where
                            foreach (FieldModel field in Fields)
                            {
                                if (!string.IsNullOrWhiteSpace(filter.Filter) && !filter.FilterGr)
                                {
                                    if (!filter.Or)
                                    {
                                        orString += " OR " + filter.Filter;
                                    }
                                    else
                                    {
                                        ausFilter.Add(filter.Filter);
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(orString))
                        {
                            // The Replace call covers only the two characters at index 1, which
                            // are the "OR" of the leading " OR ". For example, " OR a=1 OR b=2"
                            // becomes "(  a=1 OR b=2)".
                            orString = "(" + new StringBuilder(orString).Replace("OR", "", 1, 2).ToString() + ")";
                            ausFilter.Add(orString);
                        }
                    }
                }

                var bbl = 0;
                // The sorting and top count below run only for built reports. The totals after
                // them run only for free SQL, where sort and ausFilter stay null.
                if(runOk && UserSql.IsEmpty())
                {
                    // The header's top count takes effect only when a sort exists. Without a sort,
                    // bbl stays 0 and all rows are kept.
                    if (IaHeaderRow.Field<int>("ihtop") > 0 && ausSort != null && ausSort.Count > 0)
                    {
                        bbl = IaHeaderRow.Field<int>("ihtop");
                    }
                }
                if(runOk && UserSql.IsEmpty())
                {
                    if ((ausFilter != null && ausFilter.Count > 0) || (ausSort != null && ausSort.Count > 0))
                    {
                        // Filter auf Ergebnistabelle
                        DataRow[] found = anzadat.DataTable.Select(String.Join(" AND ", ausFilter ?? new List<string>()));
                        // CopyToDataTable throws on an empty sequence, so no match yields an empty
                        // clone that keeps the column layout.
                        DataTable bli = found.Any() ? found.CopyToDataTable() : anzadat.DataTable.Clone();
                        DataView dw = new DataView(bli);
                        dw.Sort = String.Join(", ", ausSort);
                        bli = dw.ToTable();
                        // The first bbl rows are taken after sorting. For example, an ihtop of 10
                        // with 25 matching rows keeps 10 rows, while 7 rows stay 7.
                        if (bbl > 0 && bli != null && bli.Rows.Count >= bbl)
                        {
                            bli = bli.AsEnumerable().Take(bbl).CopyToDataTable();
                        }

                         // The filtered and sorted copy replaces the query's table.
                         anzadat.DataTable = bli;
                    }
                }

                if(runOk && !UserSql.IsEmpty())
                {
                    if (anzadat.DataTable != null && anzadat.DataTable.Rows.Count > 0)
                    {
                        // There is one total entry per field, for the group function and the
                        // grand-total function. Memo fields name their MEMO column, so id 2050
                        // gives "MEMO2050".
                        Summen = new List<SummeModel>();
                        GesSummen = new List<GesammtSummeModel>();
                        foreach (FieldModel field in Fields)
                        {
                            Summen.Add(new SummeModel()
                            {
                                Feld = field.Feldname,
                                Funktion = field.FunkGrup,
                                Ausdruck = field.AusdrGr,
                                MemoFeld = field.IaCalcTyp == 'M' ? "MEMO" + field.IaId.ToString() : ""
                            });

                            GesSummen.Add(new GesammtSummeModel()
                            {
                                Feld = field.Feldname,
                                Summe = 0.00m,
                                Funktion = field.FunkGes,
                                Count = 0,
                                Ausdruck = field.AusdrGes,
                                MemoFeld = field.IaCalcTyp == 'M' ? "MEMO" + field.IaId.ToString() : "",
                                GesammtAusZ = field.GesVonZ
                            });
                        }

                        if (Summen.Count > 0)
                        {
                            // The group totals run first, with the sort list, before the group
                            // numbering and the grand totals.
                            Get_Summen(ref anzadat, true, sort);
                        }
                    }
                }

                List<string> fil = null;
                // This is the same filter-text collection as for built reports, here for the
                // group-level step.
                if (runOk && !UserSql.IsEmpty())
                {
                    if (Filters != null)
                    {
                        fil = new List<string>();
                        string orString = "";
                        foreach (FilterModel filter in Filters)
                        {
                            // fApplyR1Where
                            foreach (FieldModel field in Fields)
                            {
                                if (!string.IsNullOrWhiteSpace(filter.Filter) && !filter.FilterGr)
                                {
                                    if (!filter.Or)
                                    {
                                        orString += " OR " + filter.Filter;
                                    }
                                    else
                                    {
                                        fil.Add(filter.Filter);
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(orString))
                        {
                            orString = "(" + VFPToolkit.Strings.StrTran(orString, "OR", "", 1, 1) + ")";
                        }
                        fil.Add(orString);
                    }
                }

                if (runOk && !UserSql.IsEmpty())
                {
                    // In KuecheNurPositionen mode, sortgr stays null. Without group sort rows, the
                    // groups keep their _gr_nr order.
                    List<SortModel> sortgr = null;
                    // GRUPPE SORT-Liste, Trick mit _gr_nr
                    if (Mode != Modus.KuecheNurPositionen)
                    {
                        sortgr = itabtable1.AsEnumerable()
                               .Where(detRow => detRow.Field<int>("ianr") == auswNr && detRow.Field<int>("iatyp") == 1 && detRow.Field<int>("iasortgr") > 0)
                               .OrderBy(detRow => detRow.Field<int>("iasortgr"))
                               .Select(detRow => new SortModel()
                               {
                                   IaId = detRow.Field<int>("iaid"),
                                   IaIdDbf = detRow.Field<int>("iaiddbf"),
                                   Desc = detRow.Field<bool>("iadescgr"),
                                   Feldname = "",
                                   NoZ = detRow.Field<bool>("iasortnoz"),
                                   GesVonZ = detRow.Field<bool>("iagesvonz")
                               })
                               .ToList();
                    }
                    ausSort = new List<string>();
                    if ((sortgr != null && sortgr.Count > 0) || (fil != null && fil.Count > 0))
                    {
                        DataRow currentRow;
                        if (sortgr != null && sortgr.Count > 0)
                        {
                            foreach (SortModel sor in sortgr)
                            {
                                var getfield = Fields.Where(x => x.IaId == sor.IaId && x.IaIdDbf == sor.IaIdDbf);
                                if (getfield != null && getfield.Any())
                                {
                                    foreach (FieldModel fie in getfield)
                                    {
                                        ausSort.Add(fie.Feldname);
                                        sor.Feldname = fie.Feldname;
                                        break;
                                    }
                                }
                                if (sor.Desc)
                                {
                                    ausSort.Add(" DESC ");
                                }
                            }
                        }
                        else
                        {
                            ausSort.Add(" _gr_nr ");
                        }

                        // Only rows with _gr_zz 1 are used. Their filtered and sorted copy gives
                        // each group its rank. The query's rows are then renumbered from that
                        // copy.
                        DataTable bli = anzadat.DataTable.Where(x => x.Field<int>("_gr_zz") == 1).CopyToDataTable();
                        bli = bli.Select(String.Join(" AND ", fil)).CopyToDataTable();
                        DataView dw = new DataView(bli);
                        dw.Sort = String.Join(", ", ausSort);
                        bli = dw.ToTable();

                        // Rows whose _gr_nr is 99999999999 or more are left as they are. Every
                        // other row takes the position of its group in bli. When ihtopgr is set
                        // and the position is above it, the row is removed instead. For example, a
                        // position of 3 with an ihtopgr of 2 removes the row.
                        for (int i = 0; i < anzadat.DataTable.Rows.Count; i++)
                        {
                            currentRow = anzadat.DataTable.Rows[i];
                            if (currentRow.Field<long>("_gr_nr") < 99999999999L)
                            {
                                if (bli != null)
                                {
                                    //choose a part of data which is already in the new dataset
                                    DataRow found1 = bli.AsEnumerable().Where(x => x.Field<long>("_gr_nr") == currentRow.Field<long>("_gr_nr")).FirstOrDefault();
                                    if (found1 != null)
                                    {
                                        // create the relative line number
                                        int indexOf = bli.Rows.IndexOf(found1);
                                        // check the possible number of Topgr to cut off unstructured nr instead of changing it
                                        if (IaHeaderRow.Field<int>("ihtopgr") > 0 && indexOf > IaHeaderRow.Field<int>("ihtopgr") && indexOf < 99999999999L)
                                        {
                                            anzadat.DataTable.Rows.Remove(currentRow);
                                            // After a row is removed, the following rows move up
                                            // one place, so i is stepped back to visit the row
                                            // that now sits at i.
                                            i--;
                                        }
                                        else
                                        {
                                            currentRow.SetField("_gr_nr", indexOf);
                                        }
                                    }
                                }
                                else
                                {
                                    anzadat.DataTable.Rows.Remove(currentRow);
                                    i--;
                                }
                            }
                        }
                        // The rows are reordered by the new group number and then by _gw_ctrl.
                        anzadat.DataTable = anzadat.DataTable.OrderBy("_gr_nr, _gw_ctrl").ToDataTable();
                    }
                }

                if (runOk && !UserSql.IsEmpty())
                {
                    if (GesSummen.Count > 0)
                    {
                        // The grand totals run after the groups have been numbered and cut.
                        Get_Summen(ref anzadat, false, null);
                    }
                }

                if (runOk && !UserSql.IsEmpty())
                {            
                    if (IaHeaderRow.Field<int>("ihprotect") == 1)
                    {
                        // With ihprotect 1, every row whose _rc_ctrl is "1" is deleted from the
                        // result.
                        anzadat.DataTable.DeleteFor(oRow => oRow.Field<string>("_rc_ctrl") == "1");
                    }
                }

                if(runOk)
                {
                    if (Mode == Modus.Infomodul)
                    {
                        foreach (DataColumn dc in anzadat.DataTable.Columns)
                        {
                            // Only columns of type string are scanned, and in each row every line
                            // break is replaced with a space.
                            if (dc.DataType == typeof(string))
                            {
                                foreach (DataRow dr in anzadat.DataTable.AsEnumerable())
                                {
                                    // Line breaks inside strings are only replaced in Infomodul
                                    // mode. Null strings are skipped.
                                    if (dr.Field<string>(dc.ColumnName)?.Contains(Environment.NewLine) == true)
                                    {
                                        dr[dc.ColumnName] = dr.Field<string>(dc.ColumnName).FindAndReplaceChars(Environment.NewLine, " ");
                                    }
                                }
                            }
                        }
                    }
                }

                // The log is skipped for XML runs and for the placeholder-value stop. It is
                // written for other failures too, with their message and whatever SQL had been
                // built.
                if (!ausXmlTable && !forWhat)
                {
                    // The watch stops here, so insdauer covers everything up to the log, including
                    // the post-processing of the table.
                    diagnosticWatch.Stop();
                    // The values in order are: report number, time, workstation, machine # user,
                    // total ms, query ms, row count, row count or -9, message, SQL. The first row
                    // count is passed but not written, so nine values fill nine columns.
                    string strtxt = string.Format(@"
INSERT into iaprot (insnr, insdatum, inswsname, insnwname, insdauer, inssqldur,
inscount, inserrtext, inssql)
VALUES
(
{0},
{1},
{2},
{3},
{4},
{5},
{7},
{8}, --error_msg
{9}
)",
                            auswNr,
                            SqlFuncString.CharExp(DateTime.Now, true),
                            SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false),
                            SqlFuncString.CharExp(Environment.MachineName + " # " + Environment.UserName, false),
                            diagnosticWatch.ElapsedMilliseconds,
                            evalWatch == null ? 0 : evalWatch.ElapsedMilliseconds,
                            anzadat == null ? 0 : anzadat.enCount,
                            anzaeldeIuaeli,
                            SqlFuncString.CharExp(runOk.ecMessage, false),
                            SqlFuncString.CharExp(strmaska == null ? "" : strmaska, false));
                    // The insert is run on the "Auswertung" connection, inside the same using
                    // block as the evaluation.
                    new BfSqlWrite("Auswertung").bTranConnExecCommit(strtxt);
                }
            }
            // anzadat is null when the run stopped before the query, and callers receive that
            // null.
            return anzadat;
        }
    }
}
