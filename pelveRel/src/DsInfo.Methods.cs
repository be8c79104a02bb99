/*
 * Fills commission columns from XML in a result table, builds the join clause for an evaluation
 * query from its active relations, and parses and fills in user filter placeholders in the user
 * SQL. Replace_aus_xml reads the tagged values from the zusatzxml field of the first row and
 * writes them into every row of each CALC column the table has. GetJoin first turns on relations
 * reached through "+n" chains until nothing changes, then adds one join clause per active
 * relation, with an optional mandant condition, and finally appends _itabJoin. Filter_User_Sql, or
 * DeserializeUserFilter, must fill FilterUser before Filter_User_Refresh runs, because Refresh
 * splices values into UserSql at the positions stored in FilterUser.
 */
using pelveRel.Linq;
using fenvoBex;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro;
using garraTro.Models;
using garraTro.Models.Mention;
using dnI18n.Properties;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using pelveRel.DDFactory;
using ExeStart;
using M = ExeStart.DDman;
using V = ExeStart.DDvbkenn;
using W = ExeStart.DDve;

// ReSharper disable RedundantAssignment
// ReSharper disable InconsistentNaming
namespace pelveRel
{
    internal static partial class DsInfo
    {
        /// <summary>
        /// Ersetzt Bearbeiter und Prov im Aus_xml Feld
        /// </summary>
        /// <param name="infoShowSql"></param>
        internal static void Replace_aus_xml(ref DDretDataTable infoShowSql)
        {
            // Only this first row is read, so every row of a column gets the same value, taken
            // from that row's zusatzxml.
            var firstRow = infoShowSql.fGetTopOne();

            // DataTable column lookup ignores case, so the upper-case check and the lower-case
            // "calc_00731" in the lambda name the same column. Each odd-numbered column gets an
            // int from a Prov_Bea_n tag and the next even-numbered column gets a decimal from the
            // matching Prov_Proz_n tag.
            if (infoShowSql.DataTable.Columns.Contains("CALC_00731"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_1") Bearbeiter 1 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["calc_00731"] = GetBearbeiter(firstRow, "Prov_Bea_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00732"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_1") Bearbeiter 1 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["calc_00732"] = Get_Proz(firstRow, "Prov_Proz_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00733"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_2") Bearbeiter 2  Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00733"] = GetBearbeiter(firstRow, "Prov_Bea_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00734"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_2") Bearbeiter 2 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00734"] = Get_Proz(firstRow, "Prov_Proz_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00735"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_3") Bearbeiter 3 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00735"] = GetBearbeiter(firstRow, "Prov_Bea_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00736"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_3") Bearbeiter 3 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00736"] = Get_Proz(firstRow, "Prov_Proz_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00737"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_4") Bearbeiter 4 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00737"] = GetBearbeiter(firstRow, "Prov_Bea_4"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00738"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_4") Bearbeiter 4 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00738"] = Get_Proz(firstRow, "Prov_Proz_4"));
            }
            // Columns CALC_00739 to CALC_00746 read the same four tag pairs as CALC_00731 to
            // CALC_00738, so both groups get identical values.
            if (infoShowSql.DataTable.Columns.Contains("CALC_00739"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_1") Bearbeiter 1 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00739"] = GetBearbeiter(firstRow, "Prov_Bea_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00740"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_1") Bearbeiter 1 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00740"] = Get_Proz(firstRow, "Prov_Proz_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00741"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_2") Bearbeiter 2  Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00741"] = GetBearbeiter(firstRow, "Prov_Bea_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00742"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_2") Bearbeiter 2 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00742"] = Get_Proz(firstRow, "Prov_Proz_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00743"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_3") Bearbeiter 3 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00743"] = GetBearbeiter(firstRow, "Prov_Bea_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00744"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_3") Bearbeiter 3 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00744"] = Get_Proz(firstRow, "Prov_Proz_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00745"))
            {                                                                            //  Extractdoc("zusatzxml","Prov_Bea_4") Bearbeiter 4 Prov
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00745"] = GetBearbeiter(firstRow, "Prov_Bea_4"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00746"))
            {                                                                            //  Extractout("zusatzxml","Prov_Proz_4") Bearbeiter 4 Prozent
                infoShowSql.DataTable.ReplaceAll(x => x["CALC_00746"] = Get_Proz(firstRow, "Prov_Proz_4"));
            }
        }
        /// <summary>
        /// Extrahiert aus XML den gesuchten Wert
        /// </summary>
        /// <param name="firstRow"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private static string ExtraktXml(DataRow firstRow, string tag)
            => firstRow.Field<string>("zusatzxml").Extract($"<{tag}>", $"</{tag}>");
        /// <summary>
        /// extract int value from aus_xml tag
        /// </summary>
        /// <param name="firstRow"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private static int GetBearbeiter(DataRow firstRow, string tag)
        {
            // A missing tag or a non-numeric text makes TryParse fail and leaves 0. For example
            // "<Prov_Bea_2>17</Prov_Bea_2>" gives 17, and "abc" gives 0.
            int.TryParse(ExtraktXml(firstRow, tag), out var bearbeiter);
            return bearbeiter;
        }
        /// <summary>
        /// extract decimal value from aus_xml tag
        /// </summary>
        /// <param name="firstRow"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private static decimal Get_Proz(DataRow firstRow, string tag)
        {
            // Parsed with the current culture and default number styles, so whether "12.5" or
            // "12,5" is read as twelve and a half depends on that culture. A failed parse returns
            // 0.
            decimal.TryParse(ExtraktXml(firstRow, tag), out var bearbeiter);
            return bearbeiter;
        }
        internal sealed partial class Evaluation : IDDEvaluation
        {
            /// <summary>
            /// These fields are static, so every Evaluation instance shares one set of values.
            /// </summary>
            private static EvaluationLogger _logger;
            private static DDretDataTable _infoShowSql;
            private static List<SortModel> _iaSort;
            private static List<string> _colSort;
            // ReSharper disable once InconsistentNaming
            private static bool _feldInternetFilter;
            private static bool _feldProvMod7;
            private static bool _userSqlVorhanden;
            private static string _headerBeschreibung;
            /// <summary>
            /// Filter über Relation bzw ITABRELA
            /// </summary>
            /// <returns>DDretBool</returns>
            private static DDretBool GetJoin(ref string join)
            {
                // Returns null on success and a false DDretBool only when a relation's Rid has no
                // Itab entry. On success the clause text is added to the caller's join through the
                // ref parameter.
                bool isValid;
                var en = CultureInfo.InvariantCulture;
                var ny = NumberStyles.Any;
                int nt;

                // Each pass turns on relations named by the "+n" Chain of a switched-on relation.
                // A pass that turns nothing on ends the loop. Switches only ever go from off to
                // on, so the loop stops. For example, relation 1 with "+3" turns on relation 3,
                // whose "+5" then turns on relation 5.
                while (true)
                {
                    List<int> sj = new List<int>();
                    isValid = false;
                    foreach (RelationModel relation in Relations)
                    {
                        if (relation.Switch)
                        {
                            if (relation.Chain.StartsWith("+"))
                            {
                                // NumberStyles.Any accepts the leading plus sign, so "+3" parses
                                // to 3. Chain numbers are 1-based, so 3 becomes list index 2.
                                if (int.TryParse(relation.Chain, ny, en, out nt))
                                {
                                    sj.Add(nt - 1);
                                }

                                // A chain with commas rebuilds the list from its parts alone. A
                                // part without "+" adds index 0, the first relation.
                                if (relation.Chain.IndexOf(",") + 1 > 0)
                                {
                                    sj = new List<int>();
                                    string[] split = relation.Chain.Split(',');
                                    foreach (string s in split)
                                    {
                                        if (s.StartsWith("+"))
                                        {
                                            if (int.TryParse(s.Substring(1), ny, en, out nt))
                                            {
                                                sj.Add(nt - 1);
                                            }
                                        }
                                        else
                                        {
                                            sj.Add(0);
                                        }
                                    }
                                }

                                foreach (int j in sj)
                                {
                                    // Indexes past the end of Relations are ignored. isValid is
                                    // set only when a relation actually changes from off to on.
                                    if (Relations.Count > j)
                                    {
                                        if (!Relations.ElementAt(j).Switch)
                                        {
                                            Relations.ElementAt(j).Switch = true;
                                            isValid = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (!isValid)
                    {
                        break;
                    }
                }

                // When MandVe is 2, no mandant condition is added to any join below.
                var filterFelder = Header.MandVe == 2;

                foreach (var relation in Relations)
                {
                    if (relation.Switch)
                    {
                        // Clauses after the first are separated by a line break.
                        if (!string.IsNullOrWhiteSpace(join))
                        {
                            join = join + "\r\n";
                        }

                        string joinart;
                        // Any Join code other than I, L or R leaves joinart empty. Then the key
                        // text is appended as it is, with no JOIN keyword, table or ON.
                        if (relation.Join == "I")
                        {
                            joinart = "JOIN ";
                        }
                        else if (relation.Join == "L")
                        {
                            joinart = "Left JOIN ";
                        }
                        else if (relation.Join == "R")
                        {
                            joinart = "Right JOIN ";
                        }
                        else
                        {
                            joinart = "";
                        }

                        // Looks up the Itab entry by the relation's Rid. A missing entry stops the
                        // whole build at once, and join keeps the clauses added so far.
                        var rela = Itab.AsEnumerable().Where(x => x.ID == relation.Rid).FirstOrDefault();
                        if (rela == null)
                        {
                            return new DDretBool(false, $"{Resources._t1044_verknuepfung_in_itabrela_nicht_gefunden}\r\n{Resources._tsg_681} ID {relation.Rid} {Resources._t0537_2_nicht_gefunden}\r\n", "", nMessageId: 0);
                        }

                        string dbf_alias;
                        // Without an alias the plain table name is used. With an alias and an
                        // Expression, the expression text goes between the table name and the AS
                        // alias.
                        if (string.IsNullOrWhiteSpace(rela.Alias))
                        {
                            dbf_alias = rela.Dbf.Trim();
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(rela.Expression))
                            {
                                dbf_alias = rela.Dbf.Trim() + rela.Expression.Trim() + " AS " + rela.Alias.Trim();
                                // PublicVar_Eval is applied here to the join text built so far,
                                // not to dbf_alias.
                                join = PublicVar_Eval(join);
                                // The case-insensitive test for dbo.m_PfadKat decides whether the
                                // two marker texts in the alias clause are replaced. The first
                                // becomes the CharExp form of the primary table value. The second
                                // becomes M.nKatArtikel when the primary table is KOKATAR, and
                                // M.nKatAel otherwise.
                                if (dbf_alias.ToLower().IndexOf("dbo.m_PfadKat".ToLower()) + 1 > 0)
                                {
                                    dbf_alias = new StringBuilder(dbf_alias).Replace("KKKKKKKKK", Global.PrimaryTable.CharExp() ?? "").ToString();
                                    dbf_alias = new StringBuilder(dbf_alias).Replace("AAAAAAAAAA", (Global.PrimaryTable.Value.Trim().ToUpper() == "KOKATAR" ? M.nKatArtikel : M.nKatAel).ToString()).ToString();
                                }
                            }
                            else
                            {
                                dbf_alias = rela.Dbf.Trim() + " AS " + rela.Alias.Trim();
                            }
                        }

                        string key;
                        // Trimming with an empty char array removes white space. The end of each
                        // key part is trimmed before the parts are joined, and then the start of
                        // the result.
                        key = (relation.Key.TrimEnd(Array.Empty<char>()) + relation.Key2.TrimEnd(Array.Empty<char>())).TrimStart(Array.Empty<char>());

                        if (Header.FileId == 1598 && relation.Rid == 1963)
                        {
                            //--frei verkettbar--(BSBELNR, bsbeltyp, bsmankey) = (UBBELNR, ubbeltyp, ubmankey) und(UBINTNR)= (UDINTNR)
                            if (DDdspath.LizenzName == "JALROVAN")  //!!! Darf nicht vom Mandanten abhängig sein!
                            {
                                key = @"LEFT JOIN vsupsdbn with(nolock) on ubbelnr = bsbelnr and ubbeltyp=bsbeltyp and ubmankey = bsmankey LEFT JOIN vsupsdat with(nolock) on udintnr = ubintnr";
                            }
                        }

                        // PublicVar_Eval runs after the special-case key is chosen, so it applies
                        // to the fixed text too.
                        key = PublicVar_Eval(key);

                        if (string.IsNullOrWhiteSpace(joinart))
                        {
                            join = join + key + " ";
                        }
                        else
                        {
                            // A relation with an Expression gets no WITH(NOLOCK) hint. A plain
                            // table gets the hint before ON.
                            if (!string.IsNullOrWhiteSpace(rela.Expression))
                            {
                                join = join + joinart + dbf_alias + " ON " + key + " ";
                            }
                            else
                            {
                                join = join + joinart + dbf_alias + " WITH(NOLOCK) ON " + key + " ";
                            }

                            if (!string.IsNullOrWhiteSpace(key))
                            {
                                // A mandant condition is added only in the DSINFO and DSAUTOMAIL
                                // projects, or in DSMAIN when _ve570InfoAuswertungProMandant is
                                // set. In each case an active mandant number above zero is also
                                // needed.
                                if ((DDdspath._ds_Projekt == "DSINFO" && M.nAktiverMandant > 0) || (DDdspath._ds_Projekt == "DSMAIN" && W._ve570InfoAuswertungProMandant && M.nAktiverMandant > 0) || (DDdspath._ds_Projekt == "DSAUTOMAIL" && M.nAktiverMandant > 0))
                                {
                                    if (!filterFelder && !V._vb_dsinfoAlleMandanten)
                                    {
                                        var mand = rela.Mandant.Trim();
                                        var mand_nr = rela.MandantValue.Trim();

                                        // The key is upper-cased before the test but Mandant is
                                        // not, so a Mandant name is found in the key only as
                                        // stored. A key that already names the mandant column gets
                                        // no second condition.
                                        if (!string.IsNullOrWhiteSpace(mand) && !key.ToUpper().Contains(mand))
                                        {
                                            // Only MandantValue texts starting with "_gn" or
                                            // "_dsfina" lead to a condition. For example, alias
                                            // "k", Mandant "KMAND" and an extracted mandant of 3
                                            // append " and k.KMAND = 3 ".
                                            if (mand_nr.StartsWith("_gn") || mand_nr.StartsWith("_dsfina"))
                                            {
                                                var m = M.ExtractMandantFromDBField(mand_nr);
                                                join += " and ";
                                                if (!string.IsNullOrWhiteSpace(rela.Alias))
                                                {
                                                    join += rela.Alias.Trim();
                                                }
                                                else
                                                {
                                                    join = join + rela.Dbf.Trim();
                                                }

                                                join += $".{mand} = {m} ";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // _itabJoin is appended after all relation clauses, on its own line.
                if (!string.IsNullOrWhiteSpace(_itabJoin))
                {
                    join = join + " \r\n" + _itabJoin;
                }

                return null;
            }

            public DDretBool Filter_User_Sql(string filterAusApp)
            {
                // Maps each setting kind to two spellings, searched case-insensitively, and to the
                // short code stored in Typ. "T" is the type, "B" the label, "W" the default value,
                // "len" the length and "dec" the decimal places.
                var typEvalDic = new Dictionary<int, List<string>>
                {
                    [1] = new List<string> { "T=", "T =", "T" },
                    [2] = new List<string> { "B=", "B =", "B" },
                    [3] = new List<string> { "W=", "W =", "W" },
                    [4] = new List<string> { "len=", "len =", "len" },
                    [5] = new List<string> { "dec=", "dec =", "dec" },
                };


                var ret = new DDretBool(true, "", "");
                // When UserSql is empty, FilterUser is left as it was and the result is true.
                if (!string.IsNullOrWhiteSpace(UserSql))
                {
                    FilterUser = new List<FilterAusAppModel>();
                    string typ = "";
                    string benennung = "";
                    string wert = "";
                    string sql = UserSql;
                    int feldBreite = 0;
                    int dec = 0;
                    // Each pass handles the leftmost "?{...}" placeholder. Handled placeholders
                    // are overwritten with X, so the next search finds the next one. The loop ends
                    // when no "?{" or no closing "}" is left, or on the first placeholder that has
                    // no type or no label.
                    while (true)
                    {
                        // pos1 is the 0-based index of "{", which is also the 1-based position of
                        // "?".
                        int pos1 = sql.ToLower().IndexOf("?{".ToLower()) + 1;
                        if (pos1 > 0)
                        {
                            // The search starts at "?". Adding pos1 - 1 turns the relative match
                            // into the "}" index plus one. For "a ?{T=N}", pos1 is 3, pos2 is 8,
                            // and filter becomes "{T=N}", braces included.
                            int pos2 = sql.Substring(pos1 - 1).ToLower().IndexOf("}".ToLower()) + 1;
                            if (pos2 > 0)
                            {
                                pos2 = pos2 + pos1 - 1;
                            }

                            if (pos2 > 0 && pos2 > pos1)
                            {
                                string filter = sql.Substring(pos1, pos2 - pos1);
                                string filterAlt = filter;
                                typ = "";
                                benennung = "";
                                wert = "";
                                feldBreite = 0;
                                dec = 0;
                                List<FilterAusAppModel> keys = new List<FilterAusAppModel>();

                                // Only the first occurrence of each setting is found. If the "T="
                                // spelling is missing, "T =" is tried.
                                foreach (var type in typEvalDic)
                                {
                                    int fpos = filter.ToLower().IndexOf(type.Value.First().ToLower());
                                    if (fpos < 0)
                                    {
                                        fpos = filter.ToLower().IndexOf(type.Value.ElementAt(1).ToLower());
                                    }

                                    if (fpos >= 0)
                                    {
                                        FilterAusAppModel f = new FilterAusAppModel { AnfangPosition = fpos, Typ = type.Value.ElementAt(2) };
                                        keys.Add(f);
                                    }
                                }

                                // Settings are handled from left to right. Each value ends at the
                                // next ";" after its start, or at "}" when no ";" follows.
                                keys = keys.OrderBy(o => o.AnfangPosition).ToList();
                                foreach (var f in keys)
                                {
                                    int pos3 = filter.IndexOf(";", f.AnfangPosition);
                                    if (pos3 < 0)
                                    {
                                        pos3 = filter.IndexOf("}", f.AnfangPosition);
                                    }

                                    if (pos3 >= 0)
                                    {
                                        // Quotes are removed first. For example, in
                                        // "{T=C;B='Name';len=30}" the segments give type C, label
                                        // Name and length 30.
                                        var rw = filter.Substring(f.AnfangPosition, pos3 - f.AnfangPosition);
                                        rw = rw.FindAndReplaceChars("'", "");
                                        rw = rw.FindAndReplaceChars("\"", "");
                                        switch (f.Typ)
                                        {
                                            case "T":
                                                rw = rw.ToUpper();
                                                rw = new StringBuilder(rw).Replace("T=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("T =", "").ToString();
                                                // A type is accepted if it contains any of N, D, L
                                                // or C, so the whole upper-cased text is stored, not
                                                // just one letter.
                                                if (rw.Contains("N") || rw.Contains("D") || rw.Contains("L") || rw.Contains("C"))
                                                {
                                                    typ = rw;
                                                }

                                                break;
                                            case "B":
                                                rw = new StringBuilder(rw).Replace("B=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("b=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("B =", "").ToString();
                                                rw = new StringBuilder(rw).Replace("b =", "").ToString();
                                                if (!string.IsNullOrWhiteSpace(rw))
                                                {
                                                    benennung = rw;
                                                }

                                                break;
                                            case "W":
                                                rw = new StringBuilder(rw).Replace("W=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("w=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("W =", "").ToString();
                                                rw = new StringBuilder(rw).Replace("w =", "").ToString();
                                                if (!string.IsNullOrWhiteSpace(rw))
                                                {
                                                    wert = rw;
                                                }

                                                break;
                                            case "len":
                                                rw = rw.ToUpper();
                                                rw = new StringBuilder(rw).Replace("LEN=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("LEN =", "").ToString();
                                                if (!string.IsNullOrWhiteSpace(rw))
                                                {
                                                    // A length or decimal count that is not a number
                                                    // leaves 0. A zero length falls back to the type
                                                    // default further down.
                                                    int.TryParse(rw, out feldBreite);
                                                }

                                                break;
                                            case "dec":
                                                rw = rw.ToUpper();
                                                rw = new StringBuilder(rw).Replace("DEC=", "").ToString();
                                                rw = new StringBuilder(rw).Replace("DEC =", "").ToString();
                                                if (!string.IsNullOrWhiteSpace(rw))
                                                {
                                                    int.TryParse(rw, out dec);
                                                }

                                                break;
                                        }

                                        // Covers the segment just read with as many X characters
                                        // as it had.
                                        filter = filter.Splice(f.AnfangPosition, pos3 - f.AnfangPosition, new StringBuilder().Insert(0, "X", pos3 - f.AnfangPosition).ToString());
                                    }
                                }

                                // Type and label are both required. A placeholder without them
                                // fails the whole method further down.
                                if (!string.IsNullOrWhiteSpace(typ) && !string.IsNullOrWhiteSpace(benennung))
                                {
                                    // Opperator keeps the seven characters ending with "{", which
                                    // is the text just before the placeholder. Filter_User_Refresh
                                    // checks this text for "like".
                                    FilterAusAppModel f = new FilterAusAppModel { AnfangPosition = pos1, Typ = typ, Benennung = benennung, Opperator = 7 + pos1 - 6 > sql.Length ? sql.Substring(pos1 - 6) : sql.Substring(pos1 - 6, 7), EndPosition = pos2 };
                                    if (!string.IsNullOrWhiteSpace(wert))
                                    {
                                        // The switches have no C case, so a C field gets no
                                        // default here.
                                        switch (typ)
                                        {
                                            case "D":
                                                if (wert.ToUpper().TrimAll() == "HEUTE")
                                                {
                                                    f.StandardWert = DateTime.Now;
                                                }
                                                else
                                                {
                                                    // An unreadable date leaves DateTime.MinValue. The
                                                    // text "HEUTE", with any spaces, means the current
                                                    // date and time.
                                                    DateTime.TryParse(wert, out var d);
                                                    f.StandardWert = d;
                                                }

                                                break;
                                            case "L":
                                                wert = wert.ToUpper();
                                                // Only J, JA, T and .T., in any letter case, give
                                                // true. Any other text gives false.
                                                f.StandardWert = wert == "J" || wert == "JA" || wert == "T" || wert == ".T." ? true : false;
                                                break;
                                            case "N":
                                                // A point or a comma makes the value a decimal,
                                                // parsed in the current culture. Otherwise it is an
                                                // int. A failed parse leaves 0.
                                                if (wert.Contains(".") || wert.Contains(","))
                                                {
                                                    decimal.TryParse(wert, out var d);
                                                    f.StandardWert = d;
                                                }
                                                else
                                                {
                                                    int.TryParse(wert, out var d);
                                                    f.StandardWert = d;
                                                }

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (typ)
                                        {
                                            case "D":
                                                f.StandardWert = DBNull.Value;
                                                break;
                                            case "L":
                                                f.StandardWert = false;
                                                break;
                                            case "N":
                                                f.StandardWert = 0;
                                                break;
                                        }
                                    }

                                    // D is always 10 long. Without a len setting, N gets 10, C
                                    // gets 200 and any other type gets 1. An explicit len applies
                                    // to every type except D.
                                    f.Length = typ == "D" ? 10 : feldBreite == 0 ? typ == "N" ? 10 : typ == "C" ? 200 : 1 : feldBreite;
                                    f.Dec = typ == "N" ? dec : 0;
                                    FilterUser.Add(f);
                                    // Covers the placeholder with X of the same length, so
                                    // positions stored for it and for later placeholders still
                                    // match.
                                    sql = sql.Splice(pos1, (pos2 - pos1), new string('X', pos2 - pos1));
                                }
                                else
                                {
                                    // FilterUser keeps the placeholders read so far. The partly
                                    // covered SQL is still stored in UserSql below.
                                    ret = new DDretBool(false, Resources._t0551_1_schwerer_fehler + "\r\n" + Resources._fehlerhafter_sqlbefehl + "\r\n" + Resources._tsg_602 + "\r\n" + filterAlt + "\r\n", "");
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    /*Anfang'{{'mm.dd.yyyy'}}' und Ende*/
                    if (FilterUser.Count > 0)
                    {
                        // Each "{{ ... }}" pair marks an optional region. A pair is tied to a
                        // filter only when that filter lies wholly inside the pair and no
                        // neighbouring filter lies inside it too. A region holding two filters is
                        // tied to neither.
                        while (true)
                        {
                            // Both values are the 0-based index of the second bracket, the same
                            // position scheme used for the placeholders.
                            int pos1 = sql.ToLower().IndexOf("{{".ToLower()) + 1;
                            int pos2 = sql.ToLower().IndexOf("}}".ToLower()) + 1;
                            if (pos1 > 0 && pos2 > 0 && pos2 > pos1)
                            {
                                foreach (var f in FilterUser)
                                {
                                    // Both lists and positions run left to right, so checking the
                                    // previous and next filters is enough to see that this filter
                                    // is alone in the region.
                                    if (pos1 < f.AnfangPosition && pos2 > f.EndPosition)
                                    {
                                        int i = FilterUser.IndexOf(f);
                                        if (f == FilterUser.Last() || FilterUser.ElementAt(i + 1).AnfangPosition > pos2)
                                        {
                                            if (f == FilterUser.First() || FilterUser.ElementAt(i - 1).AnfangPosition < pos1)
                                            {
                                                f.AnfangPosition2 = pos1;
                                                f.EndPosition2 = pos2;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Both bracket pairs are replaced with two pilcrows of the same
                                // length. This keeps positions fixed and lets the next pass find
                                // the next pair. Filter_User_Refresh removes any pilcrows that are
                                // left.
                                sql = sql.Splice(pos1, 2, $"{'¶'}{'¶'}");
                                sql = sql.Splice(pos2, 2, $"{'¶'}{'¶'}");
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // An empty result leaves UserSql unchanged.
                    if (!string.IsNullOrWhiteSpace(sql))
                    {
                        UserSql = sql;
                    }
                }

                return ret;
            }
            public bool OpenUserFilter()
            {
                // FilterUser must already be set by Filter_User_Sql or DeserializeUserFilter.
                return FilterUser.Count > 0;
            }

            public void DeserializeUserFilter(string userFilter)
            {
                // The list replaces FilterUser completely. Its stored positions are used against
                // UserSql, so they must belong to that same SQL text. If the XML holds another
                // type, "as" gives null.
                FilterUser = XmlDeSerializer.Deserialize(userFilter, typeof(List<FilterAusAppModel>)) as List<FilterAusAppModel>;
            }

            public void Filter_User_Refresh()
            {
                // diff is the total change in length from the values already spliced in. It moves
                // each later stored position, which assumes FilterUser is in left-to-right order,
                // as Filter_User_Sql builds it.
                int diff = 0;
                int before = 0;
                int after = 0;
                foreach (var filter in FilterUser)
                {
                    string text = "'' ";
                    switch (filter.Typ)
                    {
                        case "N":
                            object objVal = filter.StandardWert;
                            // Numeric defaults are stored as either decimal or int, matching the
                            // two parse paths in Filter_User_Sql.
                            decimal dVal = objVal is decimal ? (decimal)objVal : (Int32)objVal;
                            text = dVal.FormatNumberToString(20, filter.Dec);
                            break;
                        case "L":
                            text = Convert.ToBoolean(filter.StandardWert) ? "1" : "0";
                            break;
                        case "C":
                            text = filter.StandardWert.ToString();
                            // For LIKE, a value that stays non-blank after removing either quote
                            // kind gets a trailing "%", and a blank one becomes " %". A leading
                            // "*" is replaced through FindAndReplaceChars, and single quotes are
                            // doubled before the value is quoted.
                            if (filter.Opperator.ToLower().IndexOf("like".ToLower()) >= 0)
                            {
                                text = !string.IsNullOrWhiteSpace(text.FindAndReplaceChars("'", "")) && !string.IsNullOrWhiteSpace(text.FindAndReplaceChars("\"", "")) ? text + "%" : " %";
                                if (text.StartsWith("*"))
                                {
                                    text = text.FindAndReplaceChars("*", "%");
                                }

                                if (text.Contains("'"))
                                {
                                    text = text.FindAndReplaceChars("'", "''");
                                }

                                text = text.CharExp(false) ?? "";
                            }
                            else if (text.Contains("'"))
                            {
                                text = text.FindAndReplaceChars("'", "''");
                            }

                            break;
                        default:
                            text = filter.StandardWert.CharExp() ?? "";
                            break;
                    }

                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        int pos1;
                        int pos2;
                        // A blank value in a filter with an optional region replaces the whole
                        // region, brackets included, with "' 1=1 '". For example, a region from 20
                        // to 40 is 22 characters long.
                        if (string.IsNullOrWhiteSpace(filter.StandardWert.ToString()) && filter.AnfangPosition2 > 0 && filter.EndPosition2 > 0)
                        {
                            text = "' 1=1 '";
                            pos1 = filter.AnfangPosition2;
                            pos2 = filter.EndPosition2;
                            UserSql = UserSql.Splice(pos1 + diff, pos2 + 1 - pos1 + 1, text);
                            after = pos2 + 1 - pos1 + 1;
                        }
                        else
                        {
                            pos1 = filter.AnfangPosition;
                            pos2 = filter.EndPosition;
                            // Otherwise only the placeholder from "?" to "}" is replaced. For pos1
                            // 3 and pos2 8 that is 6 characters.
                            UserSql = UserSql.Splice(pos1 + diff, (pos2 - pos1) + 1, text);
                            after = pos2 - pos1 + 1;
                        }

                        before = text.Length;
                        // For example, a 6-character placeholder replaced by a 5-character value
                        // makes diff -1, so the next filter is spliced one position earlier.
                        diff = diff + (before - after);
                    }
                }

                // Removes the pilcrow markers of regions that were not replaced.
                UserSql = UserSql.FindAndReplaceChars('¶'.ToString(), "");
            }
        }
    }
}
