/*
 * Turns one filter entry into an SQL condition and either appends it to a running WHERE string or
 * stores it on the matching entry of Filters, depending on whether the field is handled as an
 * expression. ReadFilter looks up the field definition, normalises the operator code from the
 * field type and any marker in the field expression, and builds the condition text. It then wraps
 * consecutive filters on the same field into one parenthesised group. That grouping lives in the
 * static FirstEquId/NextEquId/LastEquId flags, so calls must follow the order of Filters. The
 * other helpers merge pipe-separated field lists and wrap selected columns in IsNull, using column
 * types read from INFORMATION_SCHEMA.COLUMNS.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro.Models.Mention;
using zaldeTra;
using zaldeTra.Services;

namespace pelveRel;

internal static partial class DsInfo
{
    #region fnc InfoSql: Filterinfo aus FilterModel
    /// <summary>
    /// Returns whereAll with this filter's condition appended when the field is not an expression.
    /// Otherwise the condition is written to Filters[i].Filter and whereAll comes back unchanged.
    /// message is only filled by Get_join_externe_liste for operators 13 and 15.
    /// </summary>
    internal static string ReadFilter(FilterModel evaluationFilter, string whereAll, ref string message)
    {
        // Set only by the "**" multi-word search, whose operand is already a quoted LIKE list and
        // must not be quoted again further down.
        var withRidRelation = false;
        // These shared fields are reset on every call; FilterJoin is read again further down for
        // operator 15.
        InsertSql = "";
        FilterJoin = "";

        // Takes the entry whose IaId and IaIdDbf both match; if none matches, the loop leaves
        // field on the last entry of Fields.
        var field = Fields.FirstOrDefault();
        foreach (var line in Fields)
        {
            field = line;
            if (evaluationFilter.IaId == line.IaId && (evaluationFilter.IaIdDbf == line.IaIdDbf))
            {
                break;
            }
        }

        var isVon = false;

        // A field counts as a "von" expression when its table row has a non-blank Add and the
        // field has a non-blank Expression.
        var infoTable = Itab.Where(x => x.ID == evaluationFilter.IaIdDbf).FirstOrDefault();
        if (infoTable != null && !string.IsNullOrWhiteSpace(infoTable.Add) && !string.IsNullOrWhiteSpace(field.Expression))
        {
            isVon = true;
        }

        var fvon = field.Expression;
        var typFilter = evaluationFilter.Operator;
        var typField = field.IaCalcTyp;

        // IndexOf(...) + 1 > 0 is a case-insensitive "contains" test, used the same way for the
        // markers below.
        var feldNameExpr = fvon.ToLower().IndexOf("thisform".ToLower()) + 1 > 0 || isVon;
        // Any of these makes the field an expression: the condition then goes to Filters[i].Filter
        // instead of whereAll, and Feldname is used instead of Name.
        var feldIsExpr = evaluationFilter.Or || evaluationFilter.IaId < 1000 || evaluationFilter.FilterGr || feldNameExpr;

        // The three markers are distinct: "[FILTER_EXIST1]" does not contain "[FILTER_EXIST]",
        // because the closing bracket differs.
        var userSql = fvon.ToLower().IndexOf("[FILTER_EXIST]".ToLower()) + 1 > 0;
        var userSq1 = fvon.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1 > 0;
        var userSq2 = fvon.ToLower().IndexOf("[FILTER_EXIST_SER]".ToLower()) + 1 > 0;

        // This writes Length = 1 on the shared Fields entry, so the change persists after this
        // call.
        if (string.IsNullOrWhiteSpace(field.Long) && typField.Equals('C') && !string.IsNullOrWhiteSpace(field.UserSql))
        {
            field.Length = 1;
        }

        // The [FILTER_EXIST1] form carries a bracketed column name after the marker. That name is
        // cut out, and the marker is rewritten to [FILTER_EXIST] so the substitution further down
        // treats both forms alike.
        if (userSq1)
        {
            userSql = true;
            var iFind = fvon.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1;
            // iFind is 1-based, so iFind + 14 is the 0-based index just past the 15-character
            // marker; for a marker at index 0 reading starts at 15. At most 20 characters are
            // read.
            var iString = iFind + 14 + 20 > fvon.Length ? fvon.Substring(iFind + 14) : fvon.Substring(iFind + 14, 20);
            iString = iString.TrimStart().Extract("[", "]");
            fvon = new StringBuilder(fvon).Replace(@"[" + iString + @"]", "").ToString();
            iFind = fvon.ToLower().IndexOf("[FILTER_EXIST1]".ToLower()) + 1;
            fvon = fvon.Splice(iFind, 15, "[FILTER_EXIST]");
            if (typFilter == 1 || typFilter == 9)
            {
                // The table name is the first word of up to 20 characters after the first "form"
                // in the expression (iFind + 3 is the index just past it).
                iFind = fvon.ToLower().IndexOf("form") + 1;
                var tabname = ((iFind + 3 + 20) > fvon.Length ? fvon.Substring(iFind + 3) : fvon.Substring(iFind + 3, 20)).TrimStart();
                iFind = tabname.IndexOf(" ") + 1;
                tabname = iFind < 1 ? tabname.Trim() : tabname.Substring(0, iFind).Trim();
                // Every info-table ID whose Dbf equals that name is checked against Relations.
                var ridList = Itab.Where((InfoTable row) => row.Dbf == tabname).Select((InfoTable row) => row.ID).ToList();
                if (ridList != null)
                {
                    var lString = "";
                    foreach (var rrr in ridList)
                    {
                        if (Relations != null)
                        {
                            foreach (var line in Relations)
                            {
                                if (rrr == line.Rid && line.Switch)
                                {
                                    lString = SqlFuncString.CharExp(evaluationFilter.VonStr) ?? "";
                                    // WhereIn starts as " AND <column> IN (" followed by the
                                    // quoted VonStr. Later matches add ", value". No closing
                                    // parenthesis is added here.
                                    WhereIn = string.IsNullOrWhiteSpace(WhereIn) ? " AND " + iString + " IN (" + lString : WhereIn + ", " + lString;
                                }
                            }
                        }
                        // Stops at the first table ID that produced a value.
                        if (string.IsNullOrWhiteSpace(lString) == false)
                        {
                            break;
                        }
                    }
                }
            }
        }
        var bNot = false;
        // Marker fields only use 9 or 10: operators 2 and 10 become 10, every other operator
        // becomes 9.
        if (userSql || userSq2)
        {
            if (typFilter is 2 or 10)
            {
                typFilter = 10;
            }
            else
            {
                typFilter = 9;
            }
        }
        // Operator 11 needs a Nequ prefix; without one it falls back to 9.
        if (typFilter == 11 && string.IsNullOrWhiteSpace(field.Nequ))
        {
            typFilter = 9;
        }
        // The order matters: a marker field of type 'N' first becomes 9 above, then 1 here.
        if (typFilter is 1 or 9 && typField.Equals('N'))
        {
            typFilter = 1;
        }
        if (typFilter is 2 or 10 && !typField.Equals('C'))
        {
            typFilter = 2;
        }

        // Filterfeldname
        var sql = !feldIsExpr ? field.Name.Trim() : field.Feldname.Trim();

        var feldWert = (!string.IsNullOrWhiteSpace(field.IaKon1)) ? field.IaKon1.Trim() : field.Long.Trim();
        // evaluationFilter must be an element of Filters, since i indexes Filters below and drives
        // the lookahead at i + 1.
        var i = Filters.IndexOf(evaluationFilter);
        // A Dec of 100 is treated as zero decimals for the external-list helpers.
        var iDec = (field.Dec == 100) ? 0 :field.Dec;

        // Operators 13 and 15 get their condition from Get_join_externe_liste. Only operator 15 on
        // a non-expression field continues, and it reuses FilterJoin as the condition.
        if (typFilter is 13 or 15)
        {
            FilterJoin = Get_join_externe_liste(typFilter, evaluationFilter.VonStr, sql, typField.ToString(), field.Length, iDec, feldIsExpr,out message);
            if (feldIsExpr)
            {
                Filters[i].Filter = FilterJoin;
                FilterJoin = "";
            }
            if (typFilter == 13 || feldIsExpr)
            {
                return whereAll;
            }
        }

        var equId = "";
        var cString = "";

        // Consecutive filters with equal IaId, Operator and Or, except operator 11, form one
        // group. For three equal filters A, B, C followed by a different D: A opens with " AND ("
        // as First, B joins with " OR " as Next, and C joins as Last and closes with ")".
        if (!feldIsExpr)
        {
            if (i < Filters.Count() - 1 &&
            evaluationFilter.IaId == Filters[i + 1].IaId &&
            evaluationFilter.Operator == Filters[i + 1].Operator &&
            evaluationFilter.Or == Filters[i + 1].Or &&
            evaluationFilter.Operator != 11)
            {
                // The flags survive between calls, so the run state is carried only by calling
                // this method in Filters order.
                if (FirstEquId || NextEquId)
                {
                    FirstEquId = false;
                    NextEquId = true;
                    LastEquId = false;
                }
                else
                {
                    FirstEquId = true;
                    NextEquId = false;
                    LastEquId = false;
                }
            }
            else if ((i < Filters.Count() - 1 && 
                (evaluationFilter.IaId != Filters[i + 1].IaId ||
                evaluationFilter.Operator != Filters[i + 1].Operator ||
                evaluationFilter.Or != Filters[i + 1].Or))
                && (FirstEquId || NextEquId))
            {
                FirstEquId = false;
                NextEquId = false;
                LastEquId = true;
            }
            else if (i == Filters.Count() - 1 && (FirstEquId || NextEquId))
            {
                FirstEquId = false;
                NextEquId = false;
                LastEquId = true;
            }
            else
            {
                FirstEquId = false;
                NextEquId = false;
                LastEquId = false;
            }

            // bNot marks a negated Nequ prefix so the Last step closes two parentheses instead of
            // one.
            bNot =  ((typFilter == 2 || typFilter == 10) &&
                    !string.IsNullOrWhiteSpace(field.Nequ));

            if (FirstEquId)
            {
                if (typFilter == 2)
                {
                    equId = " AND " + field.Nequ + " (";
                    cString = "";
                    bNot = true;
                }
                else
                {
                    equId = " AND (";
                    cString = "";
                }

            }
            else if (NextEquId)
            {
                // Inside a run, conditions join with OR, except operators 2 and 14 without Nequ,
                // which join with AND.
                equId = !string.IsNullOrWhiteSpace(field.Nequ) ? " OR " :
                        typFilter is 2 or 14 ? " AND " : " OR ";
                cString = "";
            }
            else if (LastEquId)
            {
                FirstEquId = false;
                NextEquId = false;
                // With FilterGr, LastEquId stays set so the group is closed by the extra
                // parenthesis near the end.
                if (evaluationFilter.FilterGr == false)
                {
                    LastEquId = false;
                }
                if (string.IsNullOrWhiteSpace(field.Nequ))
                {
                    equId = (typFilter is 2 or 14) ? " AND " : " OR ";
                    cString = ")";
                }
                else
                {
                    if (typFilter == 11)
                    {
                        cString = ")";
                    }
                    else
                    {
                        equId = " OR ";
                        cString = bNot ? "))" : ")";
                    }
                }
            }
            else
            {
                // A single negated filter with a Nequ prefix is wrapped as " AND <Nequ>
                // <condition>)".
                if ((typFilter == 2 || typFilter == 10) && !string.IsNullOrWhiteSpace(field.Nequ))
                {
                    equId = " AND " + field.Nequ + " ";
                    cString = ")";
                    bNot = true;
                }
                else
                {
                    equId = " AND ";
                    cString = " ";
                }
            }
        }

        var feldIstWert = "";
        var vonWert = "";
        var andWert = "";
        var operat = evaluationFilter.VonStr;
        // Operator 15 uses the whole join text as the condition and clears FilterJoin so it is not
        // used twice.
        if (typFilter == 15)
        {
            vonWert = "";
            andWert = FilterJoin.Trim();
            FilterJoin = "";
        }
        else if (typFilter == 1 && (typField.Equals('C') || typField.Equals('M')))
        {
            // With Or set, * becomes %, the text is uppercased, and % is appended only if none is
            // present: "abc" gives "ABC%", while "a*c" gives "A%C".
            if (evaluationFilter.Or)
            {
                vonWert = " LIKE ";
                operat = new StringBuilder(operat.Trim()).Replace("*", "%").ToString().ToUpper();
                if (!string.IsNullOrWhiteSpace(operat) && operat.Contains("%") == false)
                {
                    operat = operat.Trim() + "%";
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(operat))
                {
                    vonWert = " = ";
                }
                else
                {
                    vonWert = " LIKE ";
                    // "**foo bar" becomes '%foo%' AND <field> LIKE '%bar%'. The operand already
                    // holds its quotes and the extra LIKE clauses.
                    if (operat.Trim().StartsWith("**") && operat.Trim().Length > 2)
                    {
                        var words = "";
                        var like = operat.Trim().Substring(2) + " ";
                        var arrLike = like.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(w => w.Trim()).ToArray();
                        foreach (var row in arrLike)
                        {
                            if (words.Length == 0)
                            {
                                words = words + "'%" + row.Replace("'", "''") + "%'";
                            }
                            else
                            {
                                words = words + " AND " + sql + " LIKE '%" + row.Replace("'", "''") + "%'";
                            }
                        }
                        operat = words;
                        withRidRelation = true;
                    }
                    else
                    {
                        // A non-blank operand gets a trailing %. An operand that is blank once
                        // quotes are removed becomes " %". A leading * turns into %, and single
                        // quotes are doubled.
                        operat = ((!string.IsNullOrWhiteSpace(operat.FindAndReplaceChars("'", "").Trim()) && !string.IsNullOrWhiteSpace(operat.FindAndReplaceChars("\"", "").Trim())) ? operat.Trim() + "%" : " %");
                        if (operat.StartsWith("*"))
                        {
                            operat = new StringBuilder(operat).Replace("*", "%").ToString();
                        }
                        if (operat.Contains("'"))
                        {
                            operat = new StringBuilder(operat).Replace("'", "''").ToString();
                        }
                    }
                }
            }
        }
        else if (typFilter is 12 or 14)
        {
            vonWert = "";
            // Operators 12 and 14 build the full condition in Filter_inlist_von from the von and
            // bis strings joined together.
            andWert = Filter_inlist_von(
                typFilter,
                operat.Trim() + evaluationFilter.BisStr.Trim(),
                sql,
                typField,
                feldIsExpr,
                iDec);
        }
        else if (typFilter == 11 && (typField.Equals('C') || typField.Equals('M')))
        {
            if (evaluationFilter.Or)
            {
                vonWert = " = ";
                operat = operat.Trim();
            }
            else
            {
                if (string.IsNullOrWhiteSpace(operat))
                {
                    vonWert = " = ";
                }
                else
                {
                    vonWert = " LIKE ";
                    operat = operat.Trim() + "%";
                    if (operat.StartsWith("*"))
                    {
                        // A leading * yields a double %, for example "*ab" gives "%%ab%".
                        operat = "%" + new StringBuilder(operat).Replace("*", "%").ToString();
                    }
                    if (operat.Contains("'"))
                    {
                        operat = new StringBuilder(operat).Replace("'", "''").ToString();
                    }
                }
            }
        }
        else if (typFilter is 1 or 6 or 9)
        {
            // Operators 1, 6 and 9 always compare with " = ". Only the Or case, or FilterGr with
            // operator 9, trims the operand.
            if (evaluationFilter.Or || ( evaluationFilter.FilterGr && typFilter == 9))
            {
                vonWert = " = ";
                operat = operat.Trim();
            }
            else
            {
                vonWert = " = ";
            }
        }
        else if (typFilter == 2 && (typField.Equals('C') || typField.Equals('M')))
        {
            if (evaluationFilter.Or)
            {
                vonWert = " <> ";
                operat = operat.Trim();
            }
            else
            {
                if (string.IsNullOrWhiteSpace(operat))
                {
                    vonWert = " <> ";
                }
                else
                {
                    // NOT LIKE is used only when the filter has no Nequ; with a Nequ the negation
                    // comes from the Nequ prefix instead.
                    vonWert = (string.IsNullOrWhiteSpace(evaluationFilter.Nequ) ? " NOT" : "") + " LIKE ";
                    operat = operat.Trim() + "%";
                    if (operat.StartsWith("*"))
                    {
                        operat = new StringBuilder(operat).Replace("*", "%").ToString();
                    }
                    if (operat.Contains("'"))
                    {
                        operat = new StringBuilder(operat).Replace("'", "''").ToString();
                    }
                }
            }
        }
        else if (typFilter is 2 or 10)
        {
            vonWert = " <> ";
            if (!string.IsNullOrWhiteSpace(evaluationFilter.Nequ) && evaluationFilter.Or == false)
            {
                // Inside a Nequ run, later values are separated by ", ", so the Nequ prefix
                // appears to collect them into one list.
                vonWert = NextEquId ? ", " : " = ";
            }
        }
        else if (typFilter is 3 or 7 or 8 or 16)
        {
            // Range operators open a parenthesis here that the ">=" block below closes after
            // adding the upper bound.
            vonWert = " >= ";
            feldIstWert = " ( ";
        }
        else if (typFilter == 4) {
            vonWert = evaluationFilter.Or ? " > " : " > ";
            if (evaluationFilter.Or)
            {
                operat = operat.Trim();
            }

        }
        else if (typFilter == 5) {
            vonWert = " < ";
        }

        DateTime? vonDat;
        if (typFilter is 12 or 14 or 15)
        {
        }
        else if (typField.Equals('D'))
        {
            // Relative periods are computed from the current date: 7 starts on the first of this
            // month, 8 on 1 January, 6 is today and 16 is twelve days ago.
            vonDat = typFilter switch
            {
                7 => new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                8 => new DateTime(DateTime.Now.Year, 1, 1),
                6 => DateTime.Now.Date,
                16 => DateTime.Now.Date.AddDays(-12),
                _ => evaluationFilter.VonDatum
            };
            var bEl = vonDat;
            if (evaluationFilter.Or)
            {
                // Or and expression fields get the culture-dependent short date unquoted, while
                // plain fields get the CharExp literal.
                andWert = feldIstWert + sql + vonWert + (bEl.HasValue ? bEl.Value.ToShortDateString() : "null");
            }
            else
            {
                // An empty date means IS NULL for operators 1, 3 and 9 and IS NOT NULL for 2 and
                // 10.
                if (typFilter is 3 or 1 or 9 && ValueService.IsValueEmpty(bEl))
                {
                    andWert = feldIstWert + sql + " IS NULL ";
                }
                else if ((typFilter == 2 || typFilter == 10) && ValueService.IsValueEmpty(bEl))
                {
                    andWert = feldIstWert + sql + " IS NOT NULL ";
                }
                else
                {
                    if (feldIsExpr)
                    {
                        andWert = feldIstWert + sql + vonWert + (bEl.HasValue ? bEl.Value.ToShortDateString() : "null");
                    }
                    else
                    {
                        andWert = feldIstWert + sql + vonWert + SqlFuncString.CharExp(bEl);
                    }
                }
                if (typFilter == 5)
                {
                    // For operator 5 the "before" test also accepts rows whose date is NULL.
                    andWert = " ( " + andWert + " OR " + sql + " IS NULL ) ";
                }
            }
        }
        else if (typField.Equals('N'))
        {
            // The number is formatted with the field's decimals and any comma is replaced by a dot
            // so the SQL literal parses.
            andWert = feldIstWert + sql + vonWert +
                (Extensions.FormatNumberToString<decimal>(evaluationFilter.VonNr, 20, field.Dec).TrimStart()).Replace(",", ".");
        }
        else if (typField.Equals('L') && userSq2 == false)
        {
            andWert = feldIstWert + sql + vonWert;
            if (evaluationFilter.FilterGr || evaluationFilter.Or)
            {
                // "J" selects true. FilterGr and Or conditions use .T./.F., and all others use
                // 1/0.
                andWert += operat == "J" ? ".T." : ".F.";
            }
            else
            {
                andWert += operat == "J" ? "1" : "0";
            }
        }
        else
        {
            var LikeSql = sql;
            if (string.IsNullOrWhiteSpace(operat))
            {
                // An empty operand compares a memo field's first 100 characters with '' and any
                // other field with a blank string of field.Length.
                if (typField.Equals('M') && evaluationFilter.Or == false)
                {
                    andWert = feldIstWert + "SUBSTRING(" + LikeSql + ", 1, 100) " + vonWert + "''";
                }
                else
                {
                    andWert = feldIstWert + LikeSql + vonWert + SqlFuncString.CharExp(new string(' ', field.Length));
                }
            }
            else
            {
                if (vonWert == " LIKE ")
                {
                    if (typFilter == 11)
                    {
                        andWert = feldIstWert + " " + LikeSql + " " + vonWert + SqlFuncString.CharExp(operat.Trim());
                        // The Nequ text has "not exists" switched to "exists", is put in front of
                        // the LIKE condition, and gets a closing parenthesis.
                        andWert = new StringBuilder(evaluationFilter.Nequ).Replace("not exists", "exists").ToString() + " " + andWert + ")";
                    }
                    else
                    {
                        if (!withRidRelation)
                        {
                            if (feldIsExpr)
                            {
                                // Expression fields are uppercased so they match the uppercased
                                // operand built for the Or case.
                                LikeSql = "UPPER(" + LikeSql + ")";
                            }
                            andWert = feldIstWert + " " + LikeSql + " " + vonWert + SqlFuncString.CharExp(operat.Trim());
                        }
                        else
                        {
                            andWert = feldIstWert + " " + LikeSql + " " + vonWert + operat.Trim();
                        }
                    }
                }
                else
                {
                    var sStart = "'";
                    var sEnd = "'";
                    // Expression text fields whose operand holds a quote character are wrapped in
                    // [ ] instead of single quotes.
                    if (((typField.Equals('C') || typField.Equals('M')) && feldIsExpr) && (operat.IndexOf("'") + 1 > 0 || operat.IndexOf("\"") + 1 > 0))
                    {
                        sStart = "[";
                        sEnd = "]";
                    }
                    var literalWert = sStart == "'" ? operat.Replace("'", "''") : operat;

                    if (userSql || userSq2)
                    {
                        if (userSq2)
                        {
                            // For [FILTER_EXIST_SER], "J" keeps the uppercased field with the
                            // marker removed; any other value leaves the condition empty.
                            LikeSql = operat == "J" ? new StringBuilder(sql.ToUpper()).Replace("[FILTER_EXIST_SER]", "").ToString() : "";
                        }
                        else
                        {
                            if (userSq1)
                            {
                                LikeSql = fvon;
                            }

                            // The marker is replaced by the quoted value and the whole text is
                            // uppercased. Operator 10 then inserts "NOT " before the first EXISTS.
                            LikeSql = new StringBuilder(LikeSql.ToUpper()).Replace("[FILTER_EXIST]", sStart + literalWert + sEnd).ToString();
                            if (typFilter == 10)
                            {
                                var iExists = LikeSql.ToUpper().IndexOf("EXISTS");
                                LikeSql = iExists < 0 ? LikeSql.ToUpper() : LikeSql.ToUpper().Insert(iExists, "NOT ");
                            }
                        }
                        andWert = feldIstWert + LikeSql;
                    }
                    else
                    {
                        andWert = feldIstWert + LikeSql +vonWert + sStart + literalWert.Trim() + sEnd;
                    }
                }
            }
        }

        // Range operators close here. For operator 3 on a date with no start date and no Or, the
        // result reads "( f IS NULL OR f <= bis)"; every other range joins the upper bound with
        // AND.
        if (vonWert.Trim() == ">=")
        {
            if (typFilter == 3 && typField.Equals('D') &&
                ValueService.IsValueEmpty(evaluationFilter.VonDatum) && evaluationFilter.Or == false)
            {
                andWert = andWert + " OR " + sql + " <= ";
            }
            else
            {
                andWert = andWert + " AND " + sql + " <= ";
            }
            if (typField.Equals('D'))
            {
                // Operators 7 and 8 end today. Operator 16 ends on the same day it starts, twelve
                // days ago.
                var bis = typFilter switch
                {
                    7 or 8 => DateTime.Now.Date,
                    16 => DateTime.Now.Date.AddDays(-12),
                    _ => evaluationFilter.BisDatum
                };
                if (evaluationFilter.Or)
                {
                    andWert = andWert + " " + (bis.HasValue ? bis.Value.ToShortDateString() : "null") + ")";
                }
                else
                {
                    if (evaluationFilter.FilterGr || evaluationFilter.IaId < 1000)
                    {
                        // The short date's slashes become dashes, so a culture format like
                        // 12/31/2024 is written as 12-31-2024.
                        andWert = andWert + " " + (bis.HasValue ? new StringBuilder(bis.Value.ToShortDateString()).Replace("/", "-").ToString() : "null") + ")";
                    }
                    else
                    {
                        andWert = andWert + SqlFuncString.CharExp(bis) + ")";
                    }
                }
            }
            else if (typField.Equals('N'))
            {
                andWert = andWert + (Extensions.FormatNumberToString<decimal>(evaluationFilter.BisNr, 20, field.Dec).TrimStart()).Replace(",", ".") + ")";
            }
            else
            {
                if (string.IsNullOrWhiteSpace(evaluationFilter.BisStr))
                {
                    // An empty upper bound becomes a blank string of field.Length characters.
                    andWert = andWert + SqlFuncString.CharExp(new StringBuilder().Insert(0, " ", field.Length)) + ")";
                }
                else
                {
                    andWert = andWert + SqlFuncString.CharExp(evaluationFilter.BisStr.Trim()) + ")";
                }
            }
        }

        // An empty condition is never appended to whereAll, so equId and cString are dropped with
        // it.
        if (feldIsExpr)
        {
            Filters[i].Filter = andWert;
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(andWert))
            {
                whereAll = whereAll + equId + andWert + cString;
            }
        }
        // Closes the FilterGr group kept open at the Last step and clears the flag so the next
        // call starts fresh.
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

    /// <summary>
    /// Merges two pipe-separated lists, skipping blanks and names already present after trimming:
    /// AddField("a|b", "b|c") gives "a|b| c".
    /// </summary>
    private static string AddField(string fieldExists, string fieldsToAdd)
    {
        var fieldList = fieldsToAdd.Split('|').ToList();
        foreach (var fieldToAdd in fieldList)
        {
            if (!string.IsNullOrWhiteSpace(fieldToAdd) && !fieldExists.Split('|').Any(f => f.Trim() == fieldToAdd.Trim()))
            {
                fieldExists = fieldExists + "| " + fieldToAdd;
            }
        }
        return fieldExists;
    }

    /// <summary>
    /// Returns the list unchanged, commas included, when no column types can be read. Otherwise it
    /// returns a pipe-separated list with each entry wrapped in IsNull.
    /// </summary>
    private static string ReplaceNullableSqlFields(string addedFields)
    {
        if (!string.IsNullOrWhiteSpace(addedFields))
        {
            var fieldTypes = GetFieldsType(addedFields);
            if (fieldTypes != null && fieldTypes.elOk && fieldTypes.enCount > 0)
            {
                // Commas are turned into pipes, so both separators are handled the same way.
                addedFields = addedFields.Replace(',', '|');
                var fieldList = addedFields.Split('|').ToList();
                for (var idx = 0; idx < fieldList.Count; idx++)
                {
                    var fieldName = fieldList[idx];
                    if (string.IsNullOrWhiteSpace(fieldName))
                    {
                        continue;
                    }
                    if (fieldName.StartsWith("("))
                    {
                        var closePos = fieldName.LastIndexOf(')');
                        if (closePos > 0)
                        {
                            // A parenthesised entry such as "(a+b) AS x" becomes " IsNull((a+b),
                            // 0) AS x". The default is always 0, and no type lookup is done.
                            var nullableField = fieldName.Insert(closePos + 1, ", 0)");
                            nullableField = nullableField.Insert(0, " IsNull(");
                            fieldList[idx] = nullableField;
                        }
                    }
                    else
                    {
                        string colnameWithoutAlias;
                        if (fieldName.Contains("."))
                        {
                            // The alias before the first dot is dropped for the type lookup and
                            // the AS name, while the IsNull argument keeps it.
                            colnameWithoutAlias = fieldName.Substring(fieldName.IndexOf('.') + 1);
                        }
                        else
                        {
                            colnameWithoutAlias = fieldName;
                        }
                        var dataType = fieldTypes.DataTable.AsEnumerable()
                            .Where(x => x.Field<string>("COLUMN_NAME").ToLower() == colnameWithoutAlias.ToLower())
                            .Select(x => x.Field<string>("DATA_TYPE"))
                            .FirstOrDefault()?.ToLower().Trim() ?? "";
                        // int, decimal and bit columns default to 0; every other type, including a
                        // column not found, defaults to ''.
                        switch (dataType)
                        {
                            case "int":
                            case "decimal":
                            case "bit":
                                fieldList[idx] = "IsNull(" + fieldName + ", 0) AS " + colnameWithoutAlias;
                                break;
                            default:
                                fieldList[idx] = "IsNull(" + fieldName + ", '') AS " + colnameWithoutAlias;
                                break;
                        }
                    }
                }
                addedFields = string.Join("|", fieldList);
            }
        }
        return addedFields;
    }

    /// <summary>
    /// The table is taken from the first "table.column" entry. Failing that, it is the Dbf of the
    /// info table whose Add equals the whole list. Without either, null is returned and no query
    /// runs.
    /// </summary>
    private static DDretDataTable GetFieldsType(string addedFields)
    {
        var fieldList = addedFields.Split(',').ToList();
        var tableName = "";
        var found = false;
        foreach (var fieldName in fieldList)
        {
            if (!string.IsNullOrWhiteSpace(fieldName) && fieldName.Contains("."))
            {
                tableName = fieldName.Substring(0, fieldName.IndexOf('.'));
                found = true;
                break;
            }
        }
        if (!found)
        {
            tableName = Itab.Where(x => x.Add == addedFields).Select(x => x.Dbf).FirstOrDefault();
            found = !string.IsNullOrWhiteSpace(tableName);
        }
        return found
            ? DDRFreeSelect.bSuchToDataTable("SELECT DATA_TYPE, COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS where table_name = " + SqlFuncString.CharExp(tableName), "")
            : null;
    }
}
