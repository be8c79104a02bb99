/*
 * Turns one evaluation filter at a time into SQL or FoxPro filter text, and fills commission
 * columns from XML stored in a result row. ReadFilter looks up the filter's field in Fields and
 * Itab and normalizes the operator. It then builds a clause and either appends it to the passed
 * WHERE text or stores it on the matching Filters entry. Calls share the static FirstEquId,
 * NextEquId and LastEquId flags, so consecutive filters on the same field with the same operator
 * and Or setting form one parenthesized group; calls must follow the order of Filters.
 * Replace_aus_xml reads tags from the first row's zusatzxml column through ExtraktXml and writes
 * the parsed numbers into the CALC columns.
 */
using pelveRel.Linq;
using fenvoBex.Models;
using fenvoBex.Models.EvaluationModel;
using zaldeTra.VFP;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace pelveRel
{
    internal static partial class Evaluation {

        #region Funktionen
        /// <summary>
        /// Maps a column's data type to one of five supported types; returns null when the column
        /// is absent or has any other type, such as long or double.
        /// </summary>
        private static Type GetFeldTyp(DDretDataTable infoShow, string feld) {
            if (infoShow.DataTable.Columns.Contains(feld)) {
                if (infoShow.DataTable.Columns[feld].DataType == typeof(string)) {
                    return typeof(string);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(int)) {
                    return typeof(int);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(decimal)) {
                    return typeof(decimal);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(DateTime)) {
                    return typeof(DateTime);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(bool)) {
                    return typeof(bool);
                }
            }
            return null;
        }
        #endregion

        #region Read Filter
        /// <summary>
        /// Filter lesen wird meherere male amgefordert
        /// </summary>
        public static string ReadFilter(FilterModel evaluationFilter, string whereAll) {
            // Set only by the "**" word search; it makes the LIKE branch upper-case the column for
            // group filters.
            bool aTrimIt = false;
            // Cleared on every call, so FilterJoin afterwards holds only join text built for this
            // filter.
            InsertSql = "";
            FilterJoin = "";
            // Picks the field whose IaId and IaIdDbf both match the filter; if none matches, the
            // loop leaves field on the last entry of Fields.
            var field = Fields.FirstOrDefault();
            foreach (var feld in Fields) {
                field = feld;
                if (evaluationFilter.IaId == feld.IaId && evaluationFilter.IaIdDbf == feld.IaIdDbf) {
                    break;
                }
            }
            bool isCalc = false;
            // A field counts as calculated when its Itab row (field_id equal to IaIdDbf) has a
            // field_Add value and the field has an expression.
            var rowInfo = Itab.AsEnumerable().Where(x => x.Field<int>("field_id") == evaluationFilter.IaIdDbf).FirstOrDefault();
            if (rowInfo != null && !string.IsNullOrWhiteSpace(rowInfo.Field<string>("field_Add")) && !string.IsNullOrWhiteSpace(field.Expression)) {
                isCalc = true;
            }
            var feldname = field.Expression;//Calculate
            var iaOp = evaluationFilter.Operator;
            var iaCalcTyp = field.IaCalcTyp;

            // IndexOf + 1 > 0 is a one-based contains test: true when the expression mentions
            // thisform in any case.
            var thisForm = (feldname.ToLower().IndexOf("thisform".ToLower()) + 1 > 0) | isCalc;
            // fGrSql is true when Or is set, IaId is below 1000, FilterGr is set, or the field is
            // a thisform or calculated one. Then the clause is stored on the Filters entry instead
            // of appended, and the grouping block is skipped. Example: IaId 1200, Or and FilterGr
            // false, plain expression gives false.
            var fGrSql = (!(!evaluationFilter.Or && (evaluationFilter.IaId >= 1000)) || evaluationFilter.FilterGr) | thisForm;

            // These markers in the expression select existence filters; the marker text is later
            // replaced by the value.
            bool SoFi = feldname.ToLower().IndexOf("[FILTER_EXIST]".ToLower()) + 1 > 0;
            bool SoFi1 = feldname.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1 > 0;
            bool SOseri = feldname.ToLower().IndexOf("[FILTER_EXIST_SER]".ToLower()) + 1 > 0;

            // With no Long mask, a character type and a UserSql, the length drops to 1, so a blank
            // value later compares against a one-space literal.
            if (string.IsNullOrWhiteSpace(field.Long) && iaCalcTyp.Equals('C') && !string.IsNullOrWhiteSpace(field.UserSql)) {
                field.Length = 1;
            }

            // [FILTER_EXIST1] is followed by a bracketed name; that name is cut out, the marker
            // becomes [FILTER_EXIST], and for operators 1 and 9 the value may also be collected
            // into WhereIn.
            if (SoFi1) {
                SoFi = true;
                var PosSo = feldname.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1;
                var soStr = "";
                // PosSo is one-based and the marker has 15 characters, so PosSo + 15 starts right
                // after it; the bracketed word in the next 20 characters is soStr. Example:
                // "[FILTER_EXIST1] [KNR] EXISTS(...)" gives soStr KNR.
                var s6 = VFPToolkit.Strings.SubStr(feldname, PosSo + 15, 20);
                soStr = s6.TrimStart().Extract("[", "]");
                feldname = new StringBuilder(feldname).Replace("[" + soStr + "]", "").ToString();
                PosSo = feldname.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1;
                feldname = feldname.Splice(PosSo, 15, "[FILTER_EXIST]");
                if (iaOp == 1 || iaOp == 9) {
                    var leftname = "";
                    // The table name is the word after the first "form" in the lower-cased
                    // expression, cut at the space that follows it.
                    PosSo = feldname.ToLower().IndexOf("form") + 1;
                    var tabname = VFPToolkit.Strings.SubStr(feldname, PosSo + 4, 20).TrimStart();
                    PosSo = tabname.IndexOf(" ") + 1;
                    tabname = VFPToolkit.Strings.SubStr(tabname, 1, PosSo).Trim();
                    // Every Itab field id stored for that table is tried; a relation with the same
                    // Rid and Switch set adds the quoted value, and the first id that added one
                    // ends the loop.
                    var dbfItab = Itab.AsEnumerable().Where(row => row.Field<string>("field_dbf") == tabname).Select(row => row.Field<int>("field_id")).ToList();
                    if (dbfItab != null) {
                        foreach (var item in dbfItab) {
                            if (Relations != null) {
                                foreach (var rel in Relations) {
                                    if (item == rel.Rid && rel.Switch) {
                                        leftname = "'" + QuoteLiteralText(evaluationFilter.VonStr) + "'";
                                        if (string.IsNullOrWhiteSpace(WhereIn)) {
                                            // WhereIn opens " AND soStr IN (" on first use and
                                            // later values follow with commas; the closing
                                            // parenthesis is not written here.
                                            WhereIn = " AND " + soStr + " IN (" + leftname;
                                        } else {
                                            WhereIn += ", " + leftname;
                                        }
                                    }
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(leftname)) break;
                        }
                    }
                }
            }
            var not_filter_ex = false;
            // Existence filters keep only two operators: 2 or 10 become 10, anything else becomes
            // 9.
            if (SoFi || SOseri) {
                switch (iaOp) {
                    case 2:
                    case 10:
                        iaOp = 10;
                        break;
                    default:
                        iaOp = 9;
                        break;
                }
            }

                // Order matters: 11 without a field Nequ falls to 9, 9 on a numeric type becomes
                // 1, 10 on a non-character type becomes 2. So an existence filter on a numeric
                // field ends as 1 or 2.
                if (iaOp == 11 && string.IsNullOrWhiteSpace(field.Nequ)) {
                    iaOp = 9;
                }

                if (iaOp == 9 && iaCalcTyp.Equals('N')) {
                    iaOp = 1;
                }

                if (iaOp == 10 && !iaCalcTyp.Equals('C')) {
                    iaOp = 2;
                }

                // Group text uses Feldname, direct SQL uses Name.
                var calcFeldname = (!fGrSql) ? field.Name.TrimAll() : field.Feldname.TrimAll();

                var iaMask = (!string.IsNullOrWhiteSpace(field.IaKon1)) ? field.IaKon1.TrimAll() : field.Long.TrimAll();
                // Position of this filter in Filters, used to compare with the next filter and to
                // store clauses back.
                var FidIa = Filters.IndexOf(evaluationFilter);

                // Operators 13 and 15 build an external list join; a Dec of 100 is passed on as 0.
                // Operator 13 and every group filter return here with whereAll unchanged, while 15
                // in direct SQL goes on and later uses FilterJoin as its clause.
                if (iaOp == 13 || iaOp == 15) {
                    var jdec = (field.Dec == 100 ? 0 : field.Dec);
                    FilterJoin = Get_join_externe_liste(iaOp, evaluationFilter.VonStr, calcFeldname, iaCalcTyp.ToString(), field.Length, jdec, fGrSql);
                    if (fGrSql) {
                        Filters[FidIa].Filter = FilterJoin;
                        FilterJoin = "";
                    }
                    if (iaOp == 13 || fGrSql) {
                        return whereAll;
                    }
                }
                var leftTrim = "";
                var rightTrim = "";
                // Grouping runs only for direct SQL; the flags say where this filter sits in a run
                // whose members share IaId, operator and Or setting with the next one.
                if (!fGrSql) {
                    // Next filter matches and the operator is not 11: this filter starts a group
                    // (First) or continues one (Next).
                    if (FidIa < Filters.Count() - 1 && evaluationFilter.IaId == Filters[FidIa + 1].IaId && evaluationFilter.Operator == Filters[FidIa + 1].Operator && evaluationFilter.Or == Filters[FidIa + 1].Or && evaluationFilter.Operator != 11) {
                        if (FirstEquId || NextEquId) {
                            FirstEquId = false;
                            NextEquId = true;
                            LastEquId = false;
                        }
                        else {
                            FirstEquId = true;
                            NextEquId = false;
                            LastEquId = false;
                        }
                    }

                    else if (FidIa < Filters.Count() - 1 && evaluationFilter.IaId == Filters[FidIa + 1].IaId && evaluationFilter.Operator == Filters[FidIa + 1].Operator && evaluationFilter.Or == Filters[FidIa + 1].Or && (FirstEquId || NextEquId)) {
                        // Reached only when the next filter matches, a group is running and the
                        // operator is 11, so this filter ends the group.
                        FirstEquId = false;
                        NextEquId = false;
                        LastEquId = true;
                    }

                    else if (FidIa == Filters.Count() - 1 && (FirstEquId || NextEquId)) {
                        // The last filter of the list ends a running group.
                        FirstEquId = false;
                        NextEquId = false;
                        LastEquId = true;
                    }
                    else
                    {
                        // Any other filter stands alone.
                        FirstEquId = false;
                        NextEquId = false;
                        LastEquId = false;
                    }

                    // Marks a negated filter with a Nequ prefix; at the end of a group it decides
                    // between closing one or two parentheses.
                    not_filter_ex = (iaOp == 2 || iaOp == 10) && !string.IsNullOrWhiteSpace(field.Nequ);

                    if (FirstEquId) {
                        if (iaOp == 2) {
                            // A group started on operator 2 puts the Nequ prefix before its
                            // parenthesis.
                            leftTrim = " AND " + field.Nequ + " (";
                            rightTrim = "";
                            not_filter_ex = true;
                        } else {
                            leftTrim = " AND (";
                            rightTrim = "";
                        }
                    }

                    else if (NextEquId) {
                        // Members join with OR, except without Nequ operators 2 and 14 join with
                        // AND.
                        leftTrim = (!string.IsNullOrWhiteSpace(field.Nequ)) ? " OR " : (iaOp == 2 || iaOp == 14) ? " AND " : " OR ";
                        rightTrim = "";
                    }

                    else if (LastEquId) {
                        FirstEquId = false;
                        NextEquId = false;
                        if (!evaluationFilter.FilterGr)
                        {
                            LastEquId = false;
                        }

                        // Closing: without Nequ the same AND/OR joiner is used and one parenthesis
                        // closes; with Nequ, 11 only closes, others join with OR and close two
                        // parentheses when not_filter_ex is set.
                        if (string.IsNullOrWhiteSpace(field.Nequ)) {
                            leftTrim = (iaOp == 2 || iaOp == 14) ? " AND " : " OR ";
                            rightTrim = ")";
                        }
                        else {
                            if (iaOp == 11) {
                                rightTrim = ")";
                            } else {
                                leftTrim = " OR ";
                                rightTrim = not_filter_ex ? "))" : ")";
                            }
                        }
                    }
                    else {
                        // A stand-alone negated filter with Nequ becomes " AND <Nequ> ... )".
                        if (((iaOp == 2 || iaOp == 10) && !string.IsNullOrWhiteSpace(field.Nequ))) {
                            leftTrim = " AND " + field.Nequ + " ";
                            rightTrim = ")";
                            not_filter_ex = true;
                        } else {

                            leftTrim = " AND ";
                            rightTrim = " ";
                        }
                    }
                }

                var opChar = "";
                string temp = "";
                string nValue = evaluationFilter.VonStr;

                // Operator 15 takes the join text built earlier as the whole clause and clears
                // FilterJoin.
                if (iaOp == 15) {
                    opChar = "";
                    temp = FilterJoin.TrimAll();
                    FilterJoin = "";
                }
                else if ((iaOp == 1 && (iaCalcTyp.Equals('C') || iaCalcTyp.Equals('M')))){
                    // Or filters: * becomes %, the value is upper-cased and gets a trailing % when
                    // it has none. Example: "ab*c" gives "AB%C", "abc" gives "ABC%".
                    if (evaluationFilter.Or) {
                        opChar = " LIKE ";
                        nValue = new StringBuilder(nValue.TrimAll()).Replace("*", "%").ToString().ToUpper();
                        if (!string.IsNullOrWhiteSpace(nValue) && !nValue.Contains("%")) {
                            nValue = nValue.TrimAll() + "%";
                        }
                    }
                    else {
                        // An empty value compares with " = " against a blank-padded literal
                        // further down.
                        if (string.IsNullOrWhiteSpace(nValue)) {
                            opChar = " = ";
                        }
                        else {
                            opChar = " LIKE ";
                            // "**" starts a word search where each word must appear anywhere.
                            // Example: "**foo bar" on column F ends as F LIKE '%foo%' AND F LIKE
                            // '%bar%', the outer quotes coming from the LIKE branch below.
                            if (nValue.TrimAll().StartsWith("**")) {
                                var search = "";
                                var sTemp = nValue.TrimAll().Substring(2) + " ";
                                var searches = sTemp.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(w => w.TrimAll()).ToArray();
                                foreach (var s in searches) {
                                    if (searches.First() == s) {
                                        search += "%" + QuoteLiteralText(s) + "%";
                                    } else {
                                        search += "' AND " + calcFeldname + " LIKE '%" + QuoteLiteralText(s) + "%";
                                    }
                                }
                                nValue = search;
                                aTrimIt = true;
                            }
                            else {
                                // Prefix match: the trimmed value gets a trailing %, but a value
                                // blank once its single or double quotes are removed becomes " %".
                                // A leading * turns every * into %, e.g. "*ab" gives "%ab%", then
                                // single quotes are doubled.
                                nValue = (!string.IsNullOrWhiteSpace(nValue.TrimAll().FindAndReplaceChars("'", "")) && !string.IsNullOrWhiteSpace(nValue.TrimAll().FindAndReplaceChars("\"", ""))) ? nValue.TrimAll() + "%" : " %";
                                if (nValue.StartsWith("*")) {
                                    nValue = new StringBuilder(nValue).Replace("*", "%").ToString();
                                }
                                if (nValue.Contains("'")) {
                                    nValue = nValue.Replace("'", "''");
                                }
                            }
                        }
                    }
                }
                else if (iaOp == 12 || iaOp == 14) {
                    // 12 and 14 get no operator and skip the type section, so temp stays empty and
                    // nothing is appended.
                    opChar = "";
                }
                else if (iaOp == 11 && (iaCalcTyp.Equals('C') || iaCalcTyp.Equals('M'))) {
                    // Operator 11 on text: Or uses "="; otherwise a blank compares with "<>", and
                    // a value becomes a prefix NOT LIKE, or plain LIKE when the filter has its own
                    // Nequ, which the text branch then wraps.
                    if (evaluationFilter.Or) {
                        opChar = " = ";
                        nValue = nValue.TrimAll();
                    }
                    else {
                        if (string.IsNullOrWhiteSpace(nValue)) {
                            opChar = " <> ";
                        }
                        else {
                            opChar = ((string.IsNullOrWhiteSpace(evaluationFilter.Nequ)) ? " NOT" : "") + " LIKE ";
                            nValue = nValue.TrimAll() + "%";
                            if (nValue.StartsWith("*")) {
                                nValue = new StringBuilder(nValue).Replace("*", "%").ToString();
                            }
                            if (nValue.Contains("'")) {
                                nValue = new StringBuilder(nValue).Replace("'", "''").ToString();
                            }
                        }
                    }
                }
                else if (iaOp == 2 || iaOp == 10) {
                    // With a filter Nequ in direct SQL the negation lives in the prefix, so the
                    // value is compared with " = ", or listed after ", " for later group members.
                    opChar = "<>";
                    if (!string.IsNullOrWhiteSpace(evaluationFilter.Nequ) && !evaluationFilter.Or) {
                        opChar = NextEquId ? ", " : " = ";
                    }
                }
                else if (iaOp == 3 || iaOp == 7 || iaOp == 8 || iaOp == 16) {
                    // Range operators open a parenthesis with ">="; the "<=" half is added after
                    // the type section.
                    opChar = ">=";
                    temp = "(";
                }
                else if (iaOp == 4) {
                    if (evaluationFilter.Or) {
                        opChar = " > ";
                        nValue = nValue.TrimAll();
                    }
                    else {
                        opChar = ">";
                    }
                }
                else if (iaOp == 5) {
                    opChar = "<";
                }

                // The type section appends the column, the operator and a literal of the calc type
                // to temp.
                if (iaOp == 12 || iaOp == 14 || iaOp == 15) {}
                else if (iaCalcTyp.Equals('D')) {
                    DateTime? bsVonDatum;
                    // Start date: 7 is the first of this month, 8 the first of this year, 6 today,
                    // 16 twelve days before today; others use VonDatum.
                    switch (iaOp) {
                        case 7:
                            bsVonDatum = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                            break;
                        case 8:
                            bsVonDatum = new DateTime(DateTime.Now.Year, 1, 1);
                            break;
                        case 6:
                            bsVonDatum = DateTime.Now.Date;
                            break;
                        case 16:
                            bsVonDatum = DateTime.Now.Date.AddDays(-12);
                            break;
                        default:
                            bsVonDatum = evaluationFilter.VonDatum;
                            break;
                    }
                    if (evaluationFilter.Or) {
                        // Or filters use the FoxPro {^date} literal, written in the current
                        // culture's short date format; no date gives {}.
                        nValue = "{" + (bsVonDatum == null ? "" : "^" + bsVonDatum.Value.ToShortDateString()) + "}";
                        temp += calcFeldname + opChar + nValue;
                    }
                    else {
                        // An empty date turns operators 1, 3 and 9 into IS NULL and 2 and 10 into
                        // IS NOT NULL.
                        if ((iaOp == 3 || iaOp == 1 || iaOp == 9) && bsVonDatum == null) {
                            temp = temp + calcFeldname + " IS NULL ";
                        }
                        else if ((iaOp == 2 || iaOp == 10) && bsVonDatum == null) {
                            temp = temp + calcFeldname + " IS NOT NULL ";
                        }
                        else {
                            if (fGrSql) {
                                nValue = "{" + (bsVonDatum == null ? "" : "^" + bsVonDatum.Value.ToShortDateString()) + "}";
                                temp += calcFeldname + opChar + nValue;
                            }
                            else {
                                temp += calcFeldname + opChar + bsVonDatum.CharExp(false);
                            }
                        }
                        // Operator 5 also keeps rows without a date: "(F<x OR F IS NULL )".
                        if (iaOp == 5) {
                            temp = "(" + temp + " OR " + calcFeldname + " IS NULL )";
                        }
                    }
                }
                else if (iaCalcTyp.Equals('N')) {
                    // Numbers are formatted to width 20 with the field's decimals, trimmed, and
                    // any comma becomes a dot.
                    var num = evaluationFilter.VonNr;
                    var nDec = field.Dec;
                    temp = temp + calcFeldname + opChar + num.FormatNumberToString<decimal>(20, nDec).TrimStart().Replace(",", ".");
                }
                else if (iaCalcTyp.Equals('L') && !SOseri) {
                    temp = temp + calcFeldname + opChar;
                    // "J" means true; group and Or filters use .T./.F., direct SQL uses 1/0.
                    temp += (evaluationFilter.FilterGr || evaluationFilter.Or) ? (nValue == "J" ? ".T." : ".F.") : (nValue == "J" ? "1" : "0");
                }
                else {
                    var fd = calcFeldname;
                    // A blank value compares against a literal of field.Length spaces, e.g. length
                    // 3 gives three spaces; memo fields in direct SQL compare their first 100
                    // characters with ''.
                    if (string.IsNullOrWhiteSpace(nValue)) {
                        if (iaCalcTyp.Equals('M') && !evaluationFilter.Or) {
                            temp = temp + "SUBSTRING(" + fd + ", 1, 100) " + opChar + "''";
                        }
                        else {
                            temp = temp + fd + opChar + string.Format("'{0}'", new StringBuilder().Insert(0, " ", field.Length));
                        }
                    }
                    else {
                        if (opChar == " LIKE ") {
                            if (iaOp == 11) {
                                temp = temp + " " + fd + " " + opChar + "'" + nValue.Trim() + "'";
                                // For 11 with a filter Nequ, a lower-case "not exists" in it
                                // becomes "exists", then the LIKE test follows and ")" closes it.
                                temp = new StringBuilder(evaluationFilter.Nequ).Replace("not exists", "exists").ToString() + " " + temp + ")";
                            } else {
                                if (aTrimIt) {
                                    // The word search upper-cases the column in group text; direct
                                    // SQL uses the column as is.
                                    if (fGrSql) {
                                        fd = "UPPER(" + fd + ")";
                                    }
                                    temp = temp + " " + fd + " " + opChar + "'" + nValue.Trim() + "'";
                                } else {
                                    temp = temp + " " + fd + " " + opChar + "'" + nValue.Trim() + "'";
                                }

                            }
                        }
                        else {
                            var lq1 = "";
                            var rq2 = "";
                            // In group text, a value holding a quote is delimited with [ ] instead
                            // of single quotes and is not escaped.
                            if ((iaCalcTyp.Equals('C') || iaCalcTyp.Equals('M')) && fGrSql && (nValue.IndexOf("'") + 1 > 0 || nValue.IndexOf("\"") + 1 > 0)) {
                                lq1 = "[";
                                rq2 = "]";
                            }
                            // Existence filters use the expression itself in place of the column.
                            if (SoFi || SOseri) {
                                if (SOseri) {
                                    // Serial marker: "J" yields the upper-cased expression without
                                    // the marker, anything else an empty clause.
                                    fd = nValue == "J" ? new StringBuilder(calcFeldname.ToUpper()).Replace("[FILTER_EXIST_SER]", "").ToString() : "";
                                }
                                else {
                                    if (SoFi1) {
                                        fd = feldname;
                                    }
                                    var existValue = string.IsNullOrEmpty(lq1) ? QuoteLiteralText(nValue) : nValue;
                                    // The expression is upper-cased first and the value inserted
                                    // after, so it keeps its case; for operator 10, NOT goes
                                    // before the first EXISTS and the whole text, value included,
                                    // is upper-cased again.
                                    fd = new StringBuilder(fd.ToUpper()).Replace("[FILTER_EXIST]", $"{lq1}{existValue}{rq2}").ToString();
                                    if (iaOp == 10)
                                    {
                                       var posEx = fd.ToUpper().IndexOf("EXISTS");
                                       fd = posEx >= 0 ? fd.ToUpper().Insert(posEx, "NOT ") : fd.ToUpper();
                                    }
                                }
                                temp = temp + fd;
                            }
                            else {
                                // Plain comparison: column, operator and the quoted, trimmed
                                // value.
                                temp = temp + fd + opChar + (string.IsNullOrEmpty(lq1) ? "'" + QuoteLiteralText(nValue.Trim()) + "'" : lq1 + nValue.Trim() + rq2);
                            }
                        }
                    }
                }
                // Range end: "<=" and the upper bound, then ")" closes the parenthesis opened with
                // ">=".
                if (opChar == ">=") {
                    // With no start date the range began with IS NULL, so the upper bound is
                    // joined with OR.
                    if (iaOp == 3 && iaCalcTyp.Equals('D') && evaluationFilter.VonDatum == null && !evaluationFilter.Or) {
                        temp = temp + " OR " + calcFeldname + "<=";
                    }
                    else {
                        temp = temp + " AND " + calcFeldname + "<=";
                    }

                    if (iaCalcTyp.Equals('D')) {
                        DateTime? bsBisDatum;
                        // End date: 7 and 8 end today, 16 ends on its start day, others use
                        // BisDatum.
                        if (iaOp == 7 || iaOp == 8) {
                            bsBisDatum = DateTime.Now.Date;
                        }
                        else if (iaOp == 16) {
                            bsBisDatum = DateTime.Now.Date.AddDays(-12);
                        }
                        else {
                            bsBisDatum = evaluationFilter.BisDatum;
                        }
                        if (evaluationFilter.Or) {
                            temp = temp + "{" + (bsBisDatum == null ? "" : "^" + bsBisDatum.Value.ToShortDateString()) + "})";
                        }
                        else {
                            // FilterGr filters and IaId below 1000 get a FoxPro literal with "/"
                            // replaced by "-"; the rest uses CharExp.
                            if (evaluationFilter.FilterGr || evaluationFilter.IaId < 1000) {
                                temp = temp + "{" + (bsBisDatum == null ? "" : "^" + bsBisDatum.Value.ToShortDateString().Replace("/", "-")?.ToString()) + "})";
                            } else {
                                temp = temp + bsBisDatum.CharExp(false) + ")";
                            }
                        }

                    }
                    else if (iaCalcTyp.Equals('N')) {
                        temp = temp + evaluationFilter.BisNr.FormatNumberToString<decimal>(20, field.Dec).TrimStart().Replace(",", ".") + ")";
                    }
                    else {
                        // A blank upper bound becomes the padded literal of field.Length spaces.
                        if (string.IsNullOrWhiteSpace(evaluationFilter.BisStr)) {
                            temp = temp + string.Format("'{0}'", new StringBuilder().Insert(0, " ", field.Length));
                        }
                        else {
                            temp = temp + "'" + QuoteLiteralText(evaluationFilter.BisStr.Trim()) + "')";
                        }
                    }
                }
                // Group clauses go to the filter entry and whereAll comes back unchanged;
                // otherwise a non-empty clause is appended with its joiners, and an empty one adds
                // nothing, joiners included.
                if (fGrSql) {
                    Filters[FidIa].Filter = temp;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(temp))
                    {
                        whereAll = whereAll + leftTrim + temp + rightTrim;
                    }
                }
                // A Last flag still set when a FilterGr filter arrives closes the open group on
                // whereAll and is cleared; a leftover First flag is cleared too.
                if (evaluationFilter.FilterGr && LastEquId && !string.IsNullOrWhiteSpace(whereAll))
                {
                    whereAll = whereAll + ")";
                    LastEquId = false;
                }
                if (evaluationFilter.FilterGr && FirstEquId)
                {
                    FirstEquId = false;
                }
            return whereAll;
        }
        #endregion

        #region XML-Lesen
        /// <summary>
        /// Each present column CALC_00731 to CALC_00746 is set through ReplaceAll from the first
        /// row's zusatzxml: odd numbers an int from Prov_Bea_n, even numbers a decimal from
        /// Prov_Proz_n, n running 1 to 4 and repeating from CALC_00739. DataTable column lookups
        /// ignore case, so "calc_00731" finds "CALC_00731".
        /// </summary>
        internal static void Replace_aus_xml(DDretDataTable infoShowSql) {

            var firstRow = infoShowSql.fGetTopOne();
            if (infoShowSql.DataTable.Columns.Contains("CALC_00731"))
            {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["calc_00731"] = GetBearbeiter(firstRow, "Prov_Bea_1"));
            }

            if (infoShowSql.DataTable.Columns.Contains("CALC_00732")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["calc_00732"] = Get_Proz(firstRow, "Prov_Proz_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00733")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00733"] = GetBearbeiter(firstRow, "Prov_Bea_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00734")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00734"] = Get_Proz(firstRow, "Prov_Proz_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00735")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00735"] = GetBearbeiter(firstRow, "Prov_Bea_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00736")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00736"] = Get_Proz(firstRow, "Prov_Proz_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00737")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00737"] = GetBearbeiter(firstRow, "Prov_Bea_4"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00738")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00738"] = Get_Proz(firstRow, "Prov_Proz_4"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00739")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00739"] = GetBearbeiter(firstRow, "Prov_Bea_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00740")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00740"] = Get_Proz(firstRow, "Prov_Proz_1"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00741")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00741"] = GetBearbeiter(firstRow, "Prov_Bea_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00742")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00742"] = Get_Proz(firstRow, "Prov_Proz_2"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00743")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00743"] = GetBearbeiter(firstRow, "Prov_Bea_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00744")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00744"] = Get_Proz(firstRow, "Prov_Proz_3"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00745")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00745"] = GetBearbeiter(firstRow, "Prov_Bea_4"));
            }
            if (infoShowSql.DataTable.Columns.Contains("CALC_00746")) {
                Linq.Extensions.ReplaceAll(infoShowSql.DataTable, x => x["CALC_00746"] = Get_Proz(firstRow, "Prov_Proz_4"));
            }
        }

        /// <summary>
        /// Returns the text between &lt;tag&gt; and &lt;/tag&gt; in the row's zusatzxml column.
        /// </summary>
        private static string ExtraktXml(DataRow firstRow, string tag) => firstRow.Field<string>("zusatzxml").Extract("<" + tag + ">", "</" + tag + ">");

        /// <summary>
        /// Doubles single quotes for SQL string literals; null stays null.
        /// </summary>
        private static string QuoteLiteralText(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Parses the tag as an int; missing or unparsable text yields 0.
        /// </summary>
        private static int GetBearbeiter(DataRow firstRow, string tag) {
            int.TryParse(ExtraktXml(firstRow,tag), out int nBea);
            return nBea;
        }

        /// <summary>
        /// Parses the tag with the current culture's decimal format; failure yields 0.
        /// </summary>
        private static decimal Get_Proz(DataRow firstRow, string tag) {
            decimal.TryParse(ExtraktXml(firstRow, tag), out decimal nProz);
            return nProz;
        }
        #endregion
    }
}
