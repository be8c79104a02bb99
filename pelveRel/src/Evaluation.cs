/*
 * Holds shared static state for an evaluation, such as its mode, field and filter lists, data
 * tables and SQL text, plus three routines that work on SQL filter text.
 * Dsgvo_prot_notwendig_Ermitteln uses licence and settings flags, then either the user SQL or
 * detail rows, to decide whether an evaluation touches the adressen table and so needs protocol
 * logging. Filter_inlist_von turns a typed-in value list for one column into a condition string:
 * IN or LIKE form when dotNet is set, INLIST or LIKE form otherwise. Filter_user_sql reads the
 * static UserSql and collects each ?{...} placeholder into FilterUser. It links optional {{...}}
 * blocks to those placeholders and, when Mode allows, writes UserSql back with each placeholder
 * replaced by its default value, so UserSql and Mode must be set before it runs.
 */
using fenvoBex.Models;
using priteTor;
using dnI18n.Properties;
using dnStart;
using dnVfp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace pelveRel
{
    /// <summary>
    /// Factory > Evaluation
    /// </summary>
    internal static partial class Evaluation
    {

        /// <summary>
        /// Mode in dem Evaluation instanzirt wird
        /// </summary>
        public static EvaluationModel.Modus Mode;

        /// <summary>
        ///  Liste aller Felder vom EvalType
        /// </summary>
        public static List<EvaluationModel.FieldModel> Fields;
        public static List<EvaluationModel.RelationModel> Relations;

        public static List<EvaluationModel.FilterModel> Filters;
        public static List<EvaluationModel.SummeModel> Summen;
        public static List<EvaluationModel.GesammtSummeModel> GesSummen;
        public static DataTable Itab;
        public static DataTable ItabRela;
        public static DataTable InfoFi;
        private static bool FirstEquId;
        private static bool NextEquId;
        private static bool LastEquId;


        /// <summary>
        /// Filter_user_sql scans UserSql for placeholders and overwrites it with the substituted
        /// text. Caption is appended to that method's error messages.
        /// </summary>
        public static string InsertSelect, UserSql, Caption, HeaderBeschreibung;

        private static string InsertSql, FilterJoin, WhereIn;

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Datenschutzeigenschaften ermitteln.
        /// </summary>
        ///
        /// <param name="auswNr">   The ausw nr. </param>
        ///
        /// <returns>   true wenn DSGVO-Protokollierung benötigt wird. </returns>
        ///-------------------------------------------------------------------------------------------------
        public static bool Dsgvo_prot_notwendig_Ermitteln(int auswNr, string userSql, DataTable iaDetail = null)
        {
            // result stays false unless every gate below passes, so a failed query or a missing
            // licence simply means "no logging".
            bool result = false;
            IEnumerable<int> ids = null;

            // Logging is only considered while the licence date Mo49Dat is now or later and the
            // setting to skip the protocol list is off.
            bool protokollieren = ExeStart.DDlizenz.Mo49Dat >= DateTime.Now && !ExeStart.DDve._ve2135DSGVOOhneProtListe;
            // An evaluation number of 0 never needs logging.
            if (protokollieren && auswNr != 0)
            {
                // Without user SQL, the answer comes from detail rows that reference address
                // fields. With user SQL, a plain text search decides.
                if (string.IsNullOrWhiteSpace(userSql))
                {
                    // Collects the itab field ids of the adressen table whose field_name is a
                    // single space. These ids are what detail rows point to through iaiddbf.
                    string strSql = "SELECT field_id FROM itab WITH(NOLOCK) WHERE field_dbf = 'adressen' AND field_name = SPACE(1)";
                    DDretDataTable erg = DDRFreeSelect.bSuchToDataTable(strSql);
                    EnumerableRowCollection<DataRow> tabCol;
                    // The assignment inside the condition keeps tabCol for the next step. If the
                    // query fails, ids stays null, the check below is skipped and the result
                    // remains false.
                    if (erg.elOk && (tabCol = erg.fGetDataTable().AsEnumerable()) != null) 
                    {
                        // ids is a deferred query over the returned rows, so it is enumerated
                        // again each time Contains runs below.
                        ids = tabCol.Select(row => row.Field<int>("field_id"));
                    }

                    if (ids is not null)
                    {
                        // A detail table passed by the caller is filtered in memory, avoiding
                        // another query. Both branches look for rows of this evaluation with iatyp
                        // 1 whose iaiddbf is one of the ids.
                        if (iaDetail is not null)
                        {
                            IEnumerable<int> liste = iaDetail.AsEnumerable()
                                .Where(row => row.Field<int>("ianr") == auswNr && row.Field<int>("iatyp") == 1 && ids.Contains(row.Field<int>("iaiddbf")))
                                .OrderBy(row => row.Field<int>("iaid"))
                                .Select(row => row.Field<int>("iaid"))
                                .Take(5);
                            // Take(5) stops Count after at most five matches. Only whether any
                            // match exists matters.
                            result = liste.Count() > 0;
                        } 
                        else
                        {
                            // The ids become a comma list, for example ids 3 and 7 give "iaiddbf
                            // IN(3, 7)". The evaluation number is turned into its literal through
                            // SqlFuncString.CharExp.
                            strSql = " SELECT TOP 5 iaid FROM iadetail WITH(NOLOCK) WHERE ianr = " + SqlFuncString.CharExp(auswNr) + " AND iatyp = 1 AND iaiddbf IN(" + string.Join(", ", ids) + ")";
                            result = (int)DDRFreeSelect.bSuchCount(strSql) > 0;
                        }
                    }
                }
                else if (userSql.ToLower().Contains("adressen"))
                {
                    // A user SQL that mentions adressen anywhere, in any letter case, always
                    // counts as needing logging.
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a condition for column feldname from a list typed by the user. colTyp 'N' parses
        /// numbers; 'C', 'M' and 'D' quote text or dates; any other type keeps the trimmed input
        /// unchanged. Returns an empty string when nothing usable remains.
        /// </summary>
        internal static string Filter_inlist_von(int oper, string vonFilter, string feldname, char colTyp, bool dotNet, int dec)
        {
            // Only text values of types C and M are added here. The wildcard branch near the end
            // builds its LIKE terms from this list.
            List<string> filterEntries = null;

            // Operator 14 is the only one treated as negation; every other value gives a positive
            // match.
            bool oppIsNot = (oper == 14);
            vonFilter = vonFilter.TrimAll();
            // Empty numeric input becomes "0", so the result matches zero instead of applying no
            // filter.
            if (string.IsNullOrWhiteSpace(vonFilter) && colTyp.Equals('N'))
            {
                vonFilter = "0";
            }
            bool hasMask = false;

            if (!string.IsNullOrWhiteSpace(vonFilter))
            {
                // Surrounding parentheses are stripped, for example "(1,2)" becomes "1,2".
                if (vonFilter.StartsWith("(") && vonFilter.EndsWith(")"))
                {
                    vonFilter = vonFilter.Substring(1, vonFilter.Length - 2);
                }
                if (vonFilter.EndsWith(","))
                {
                    // A trailing comma keeps an empty entry for C, M and D by appending the ''
                    // placeholder, so "a," still yields two values. For numbers the comma is
                    // simply dropped.
                    vonFilter = "CMD".Contains(colTyp) ? vonFilter + "''" : vonFilter.Substring(0, vonFilter.Length - 1);
                }
                // A blank type character skips all parsing, and the trimmed text goes straight
                // into the condition.
                if (!string.IsNullOrWhiteSpace(colTyp.ToString()))
                {
                    if (colTyp.Equals('N'))
                    {
                        string delimiter;
                        int delimPos;
                        // With no decimals, integers are split on commas, and semicolons are
                        // turned into commas so either separator works, for example "1;2" becomes
                        // "1,2".
                        if (dec == 0)
                        {
                            delimiter = ",";
                            vonFilter = vonFilter.FindAndReplaceChars(";", delimiter);
                        }
                        else
                        {
                            // With decimals, the comma may be a decimal sign, so items are split
                            // on semicolons. Both '.' and ',' are then turned into the current
                            // culture's decimal separator; under a comma culture, "1.5;2" becomes
                            // "1,5;2".
                            delimiter = ";";
                            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                            string decComma = ci.NumberFormat.NumberDecimalSeparator;
                            if (decComma == ".")
                            {
                                vonFilter = vonFilter.FindAndReplaceChars(",", ".");
                            }
                            else if (decComma == ",")
                            {
                                vonFilter = vonFilter.FindAndReplaceChars(".", ",");
                            }
                        }
                        string rest, hilf = vonFilter, vonListe = "";
                        bool weiter;
                        // Each pass removes one item from the front of hilf and appends its parsed
                        // value plus a comma to vonListe.
                        do
                        {
                            delimPos = hilf.IndexOf(delimiter);
                            if (delimPos >= 0)
                            {
                                rest = hilf.Substring(0, delimPos).TrimAll();
                                if (!string.IsNullOrWhiteSpace(rest))
                                {
                                    // int is tried before decimal. An item that parses as neither
                                    // is dropped without notice.
                                    if (int.TryParse(rest, out var intRes))
                                    {
                                        vonListe += intRes.ToString() + ",";
                                    }
                                    else if (decimal.TryParse(rest, out var decRes))
                                    {
                                        vonListe += decRes.ToString() + ",";
                                    }
                                }
                                hilf = hilf.Substring(delimPos + 1);
                                // The loop ends once the remainder is blank, so a trailing
                                // separator adds nothing.
                                weiter = !string.IsNullOrWhiteSpace(hilf);
                            }
                            else
                            {
                                // No separator is left, so the rest of hilf is the last item.
                                weiter = false;
                                if (!string.IsNullOrWhiteSpace(hilf))
                                {
                                    if (int.TryParse(hilf.TrimAll(), out var intRes))
                                    {
                                        vonListe += intRes.ToString() + ",";
                                    }
                                    else if (decimal.TryParse(hilf.TrimAll(), out var decRes))
                                    {
                                        vonListe += decRes.ToString() + ",";
                                    }
                                }
                            }
                        } while (weiter);
                        // Removes the final comma, for example "1, x ,2" with dec 0 gives "1,2"
                        // because x fails to parse.
                        vonFilter = vonListe.TrimEnd(',');
                    }
                    else if ("CMD".Contains(colTyp))
                    {
                        // Text and date items are always split on commas. Each item is trimmed,
                        // unwrapped from single or double quotes, and an empty item becomes the ''
                        // placeholder.
                        int delimPos;
                        string hilf = vonFilter, vonListe = "";
                        string valRes = "";
                        bool weiter;
                        filterEntries = new List<string>();
                        do
                        {
                            delimPos = hilf.IndexOf(",");
                            if (delimPos >= 0)
                            {
                                valRes = hilf.Substring(0, delimPos).TrimAll();
                                if (string.IsNullOrWhiteSpace(valRes))
                                {
                                    valRes = "''";
                                }
                                // "'abc'" and "\"abc\"" both become abc. Quotes around nothing
                                // turn back into the '' placeholder.
                                if(((valRes.StartsWith("'") && valRes.EndsWith("'")) || 
                                    (valRes.StartsWith("\"") && valRes.EndsWith("\"")))
                                    )
                                {
                                    valRes = valRes.Substring(1, valRes.Length - 2);
                                    if (string.IsNullOrWhiteSpace(valRes))
                                    {
                                        valRes = "''";
                                    }
                                }
                                // A failed DateTime.TryParse leaves MinValue. In dotNet mode such
                                // items are skipped, and valid dates are written as quoted short
                                // dates in the current culture. Otherwise every item goes through
                                // CharExp.
                                if (colTyp.Equals('D'))
                                {
                                    DateTime.TryParse(valRes, out DateTime dtValRes);
                                    if (dotNet)
                                    {
                                        if (dtValRes != DateTime.MinValue)
                                        {
                                            valRes = dtValRes.ToShortDateString();
                                            vonListe += "'" + valRes + "',";
                                        }
                                    }
                                    else
                                    {
                                        valRes = SqlFuncString.CharExp(dtValRes, false);
                                        vonListe += valRes + ",";
                                    }
                                }
                                else
                                {
                                    // A leading * marks a wildcard item. The star is removed;
                                    // outside dotNet a % is put in front and any further * becomes
                                    // %, so "*ab*c" gives "%ab%c". hasMask then switches the whole
                                    // result to LIKE terms.
                                    if (valRes.StartsWith("*"))
                                    {
                                        valRes = dotNet ? valRes.Substring(1).TrimAll() : "%" + valRes.Substring(1).TrimAll() ;
                                        if (!dotNet && valRes.Contains("*"))
                                        {
                                            valRes = valRes.FindAndReplaceChars("*", "%") ;
                                        }
                                        hasMask = true;
                                    }
                                    if (dotNet)
                                    {
                                        // Single quotes are doubled for SQL literals, so O'Neil
                                        // becomes O''Neil, while the '' placeholder is kept as is.
                                        // filterEntries gets the unquoted value and vonListe the
                                        // quoted one.
                                        valRes = valRes == "''" ? valRes : valRes.FindAndReplaceChars("'", "''");
                                        filterEntries.Add(valRes);
                                        vonListe += (valRes == "''" ? valRes : "'" + valRes + "'") + ",";
                                    }
                                    else
                                    {
                                        valRes = valRes == "''" ? valRes : valRes.FindAndReplaceChars("'", "''");
                                        filterEntries.Add(valRes);
                                        if (valRes != "''") {
                                            valRes = "'" + valRes + "'";
                                        }
                                        vonListe += valRes + ",";
                                    }
                                }
                                // Continues after the comma; a blank remainder ends the loop.
                                hilf = hilf.Substring(delimPos + 1);
                                weiter = !string.IsNullOrWhiteSpace(hilf);
                            }
                            else
                            {
                                if (string.IsNullOrWhiteSpace(valRes))
                                {
                                    valRes = "''";
                                }
                                // Last item, which has no comma after it, is handled like the
                                // others but adds no trailing comma.
                                if (!string.IsNullOrWhiteSpace(hilf))
                                {
                                    valRes = hilf.TrimAll();
                                    if (((valRes.StartsWith("'") && valRes.EndsWith("'")) ||
                                        (valRes.StartsWith("\"") && valRes.EndsWith("\""))))
                                    {
                                        valRes = valRes.Substring(1, valRes.Length - 2);
                                        if (string.IsNullOrWhiteSpace(valRes))
                                        {
                                            valRes = "''";
                                        }
                                    }
                                    if (colTyp.Equals('D'))
                                    {
                                        DateTime.TryParse(valRes, out DateTime dtValRes);
                                        if (dotNet)
                                        {
                                            // In dotNet mode an unparsable last date still adds an
                                            // empty literal ''. Outside dotNet it is left out.
                                            if (dtValRes > DateTime.MinValue)
                                            {
                                                valRes = dtValRes.ToShortDateString();
                                                vonListe += "'" + valRes + "'";
                                            }
                                            else
                                            {
                                                vonListe += "''";
                                            }
                                        }
                                        else
                                        {
                                            valRes = SqlFuncString.CharExp(dtValRes, false);
                                            if (dtValRes > DateTime.MinValue)
                                            {
                                                vonListe += valRes;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (valRes.StartsWith("*"))
                                        {
                                            valRes = dotNet ? valRes.Substring(1).TrimAll() : "%" + valRes.Substring(1).TrimAll();
                                            if (!dotNet && valRes.Contains("*"))
                                            {
                                                valRes = valRes.FindAndReplaceChars("*", "%");
                                            }
                                            hasMask = true;
                                        }
                                        if (dotNet)
                                        {
                                            // A blank last item is not added to the list in either
                                            // mode.
                                            if (!string.IsNullOrWhiteSpace(valRes))
                                            {
                                                valRes = valRes == "''" ? valRes : valRes.FindAndReplaceChars("'", "''");
                                                filterEntries.Add(valRes);
                                                vonListe += valRes == "''" ? valRes : "'" + valRes + "'";
                                            }
                                        }
                                        else
                                        {
                                            valRes = valRes == "''" ? valRes : valRes.FindAndReplaceChars("'", "''");
                                            if (!string.IsNullOrWhiteSpace(valRes))
                                            {
                                                filterEntries.Add(valRes);
                                                valRes = valRes == "''" ? valRes : "'" + valRes + "'";
                                                vonListe += valRes;
                                            }
                                        }
                                    }
                                }
                                weiter = false;
                            }
                        } while (weiter);
                        // No trim is needed here, since the last item is appended without a comma.
                        vonFilter = vonListe;
                    }
                }
            }

            // Stays empty when the input was empty or every item was dropped, and the caller then
            // gets "" back.
            string filter = "";
            if (!string.IsNullOrWhiteSpace(vonFilter))
            {
                if (!hasMask)
                {
                    // Outside dotNet, lists with more than 24 commas are split. Each pass cuts off
                    // the part up to the comma that IndexOfNth finds for 24, and every chunk gets
                    // its own INLIST.
                    if (!dotNet)
                    {
                        int i = 0;
                        int delimPos;
                        string strFi = vonFilter;
                        bool weiter = true;
                        do
                        {
                            if (vonFilter.Occurence(",", false) > 24)
                            {
                                i += 1;
                                delimPos = vonFilter.IndexOfNth(",", 24, true);
                                if (delimPos >= 0)
                                {
                                    strFi = vonFilter.Substring(0, delimPos);
                                    vonFilter = vonFilter.Substring(delimPos + 1);
                                }
                            }
                            else
                            {
                                strFi = vonFilter;
                                i += 1;
                                weiter = false;
                            }
                            // Chunks are joined with OR, for example " INLIST(f, 1,2) OR
                            // INLIST(f, 3)".
                            filter += (i > 1 ? " OR " : "") + " INLIST(" + feldname + ", " + strFi
                                + ")";
                        } while (weiter);
                        // Several chunks are wrapped in parentheses so the negation below applies
                        // to all of them.
                        if (i > 1) { filter = "(" + filter + ")"; }
                        if (oppIsNot) { filter = " !" + filter; }
                    }
                    else
                    {
                        // dotNet uses one IN or NOT IN over the whole list, for example "kdnr
                        // IN(1,2)".
                        filter = oppIsNot ? feldname + " NOT IN(" + vonFilter + ")" : feldname + " IN(" + vonFilter + ")";
                    }
                }
                else
                {
                    // The wildcard path needs at least one text entry with a non-blank first
                    // value, so date or numeric masks produce no filter.
                    if (filterEntries is not null && filterEntries.Count > 0 && !string.IsNullOrWhiteSpace(filterEntries.First()))
                    {
                        if (!dotNet)
                        {
                            filter = "(";
                            foreach (var filterEntry in filterEntries)
                            {
                                if (!string.IsNullOrWhiteSpace(filterEntry))
                                {
                                    // Outside dotNet, each entry becomes a prefix match by
                                    // appending %, and the '' placeholder becomes the pattern '
                                    // %'. Entries "%ab" and "cd" give "(f LIKE '%ab%' OR f LIKE
                                    // 'cd%')".
                                    filter += (filterEntries.IndexOf(filterEntry) > 0 ? " OR " : "") + feldname 
                                        + " LIKE " + (filterEntry.TrimAll() == "''" ? "' %'" : "'" + filterEntry.TrimAll() + "%'"); 
                                }
                            }
                            filter += ")";
                            // Negation puts NOT before the whole parenthesised OR group.
                            if (oppIsNot) { filter = " NOT " + filter; }
                        }
                        else
                        {
                            foreach (var filterEntry in filterEntries)
                            {
                                if (!string.IsNullOrWhiteSpace(filterEntry))
                                {
                                    // In dotNet mode, each entry is wrapped in % on both sides, so
                                    // every term is a contains-match.
                                    filter += (filterEntries.IndexOf(filterEntry) > 0 ? " OR " : "") + feldname + " LIKE '%" + filterEntry.TrimAll() + "%'";
                                }
                            }
                            // Negation swaps every LIKE for NOT LIKE; the terms stay joined with
                            // OR.
                            if (oppIsNot) { filter = filter.Replace("LIKE", "NOT LIKE"); }
                        }
                    }
                }
            }
            return filter;
        }
        /// <summary>
        /// Holds one entry per ?{...} placeholder found in UserSql. Filter_user_sql rebuilds it on
        /// every call where UserSql is not blank.
        /// </summary>
        public static List<EvaluationModel.FilterAusAppModel> FilterUser { get ; set ; }

        /// <summary>
        /// Filter_user_sql
        /// </summary>         
        /// <param name="filterAusApp"></param>
        /// <returns></returns>
        public static DDretBool Filter_user_sql(
            string filterAusApp
            )
        {
            // Attribute keys inside a placeholder: T type, B label, W default, len length, dec
            // decimals. The first two spellings are searched for; the third is the tag stored in
            // Typ and switched on below.
            Dictionary<int, List<string>> TypeOpDict = new Dictionary<int, List<string>>()
            {
                { 1, new List<string>{ "T=", "T =", "T" } },
                { 2, new List<string>{ "B=" , "B =" , "B"} },
                { 3, new List<string>{ "W=" , "W =" , "W"} },
                { 4, new List<string>{ "len=" , "len =" , "len"} },
                { 5, new List<string>{ "dec=" , "dec =" , "dec"} }
            };
            
            // Starts as success. It becomes a failure on a placeholder without type or label, or
            // when substitution is not allowed in this mode.
            DDretBool Dd_ret = new DDretBool(true, "", "", 0);
            
            string controlledStrFrag, displayText, filterStrFrag, filterType, filterDescription, filterValue;
            int cSS, i, StrLen, fBlength, fBdec;

            // Blank UserSql returns success at once and leaves FilterUser as it was.
            if (!string.IsNullOrWhiteSpace(UserSql))
            {
                FilterUser = new List<EvaluationModel.FilterAusAppModel>();

                filterStrFrag = UserSql;
                bool testLoop = true;
                // Each pass handles the first ?{ still present, then overwrites it with X
                // characters so the next pass finds the following placeholder.
                do
                {
                    /// sucht nach ? in SqlStr
                    cSS = filterStrFrag.ToLower().IndexOf("?{".ToLower()) + 1;
                    // cSS is the index of the '{' after '?', or 0 when there is no placeholder
                    // left. StrLen then becomes one past the index of the closing '}'.
                    if (cSS > 0)
                    {
                        /// sucht nach } in SqlStr
                        StrLen = filterStrFrag.Substring(cSS - 1).ToLower().IndexOf("}".ToLower()) + 1;
                        if (StrLen > 0)
                        {
                            StrLen += cSS - 1;
                        }
                        // A placeholder without a closing brace ends the scan without an error.
                        if (StrLen > 0 && StrLen > cSS)
                        {
                            // The fragment includes both braces, for example "a ?{T=C;B=Name}"
                            // gives cSS 3, StrLen 15 and the fragment "{T=C;B=Name}".
                            controlledStrFrag = filterStrFrag.Substring(cSS, StrLen - cSS);
                            string controlledStrFrag2 = controlledStrFrag;
                            filterType = "";
                            filterDescription = "";
                            filterValue = "";
                            fBlength = 0;
                            fBdec = 0;

                            List<EvaluationModel.FilterAusAppModel> keywordList = new List<EvaluationModel.FilterAusAppModel>();
                            foreach (var tODitem in TypeOpDict)
                            {
                                // Each key is searched without regard to case, and only its first
                                // occurrence counts. The found keys are then sorted by position so
                                // values are read left to right.
                                i = controlledStrFrag.ToLower().IndexOf(tODitem.Value.First().ToLower());
                                if (i < 0)
                                {
                                    i = controlledStrFrag.ToLower().IndexOf(tODitem.Value.ElementAt(1).ToLower());
                                }
                                if (i >= 0)
                                {
                                    EvaluationModel.FilterAusAppModel activeFilter = new()
                                    {
                                        AnfangPosition = i,
                                        Typ = tODitem.Value.ElementAt(2),
                                    };
                                    keywordList.Add(activeFilter);
                                }
                            }
                            keywordList = keywordList.OrderBy(o => o.AnfangPosition).ToList();
                            foreach (var user in keywordList)
                            {
                                // A value runs to the next ';' after its key, or to the first '}'
                                // of the fragment. In "{T=C;B=Name}" this gives "T=C" and
                                // "B=Name".
                                i = controlledStrFrag.IndexOf(";", user.AnfangPosition);
                                if (i < 0) { i = controlledStrFrag.IndexOf("}"); }
                                if (i >= 0)
                                {
                                    displayText = controlledStrFrag.Substring(user.AnfangPosition, i - user.AnfangPosition);
                                    // Quote characters are removed from the value text before the
                                    // key prefix is stripped.
                                    displayText = displayText.FindAndReplaceChars("'", "");
                                    displayText = displayText.FindAndReplaceChars("\"", "");
                                    switch (user.Typ)
                                    {
                                        // The whole upper-cased remainder becomes the type if it
                                        // contains N, D, L or C. Later steps only match the exact
                                        // texts "D", "L", "N" and "C".
                                        case "T":
                                            displayText = displayText.ToUpper();
                                            displayText = new StringBuilder(displayText).Replace("T=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("T =", "").ToString();
                                            if (displayText.Contains("N") || displayText.Contains("D") || displayText.Contains("L") || displayText.Contains("C"))
                                            {
                                                filterType = displayText;
                                            }
                                            break;
                                        // The label keeps its original letter case; only the key
                                        // prefix is removed.
                                        case "B":
                                            displayText = new StringBuilder(displayText).Replace("B=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("b=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("B =", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("b =", "").ToString();
                                            if (!string.IsNullOrWhiteSpace(displayText))
                                            {
                                                filterDescription = displayText;
                                            }
                                            break;
                                        case "W":
                                            displayText = new StringBuilder(displayText).Replace("W=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("w=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("W =", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("w =", "").ToString();
                                            if (!string.IsNullOrWhiteSpace(displayText))
                                            {
                                                filterValue = displayText;
                                            }
                                            break;
                                        // len and dec are parsed as integers. Missing or
                                        // unparsable values stay 0, which selects the default
                                        // length or no decimals.
                                        case "len":
                                            displayText = displayText.ToUpper();
                                            displayText = new StringBuilder(displayText).Replace("LEN=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("LEN =", "").ToString();
                                            if (!string.IsNullOrWhiteSpace(displayText))
                                            {
                                                _ = int.TryParse(displayText, out fBlength);
                                            }
                                            break;
                                        case "dec":
                                            displayText = displayText.ToUpper();
                                            displayText = new StringBuilder(displayText).Replace("DEC=", "").ToString();
                                            displayText = new StringBuilder(displayText).Replace("DEC =", "").ToString();
                                            if (!string.IsNullOrWhiteSpace(displayText))
                                            {
                                                _ = int.TryParse(displayText, out fBdec);
                                            }
                                            break;
                                    }

                                    // The consumed key and value are overwritten with the same
                                    // number of X characters. Keeping the length unchanged keeps
                                    // the stored positions of later keys valid.
                                    controlledStrFrag = controlledStrFrag.Splice(user.AnfangPosition, i - user.AnfangPosition, new StringBuilder().Insert(0, "X", i - user.AnfangPosition).ToString());
                                }
                            }
                            // Type and label are both required; without them the whole call fails.
                            if (!string.IsNullOrWhiteSpace(filterType) && !string.IsNullOrWhiteSpace(filterDescription))
                            {
                                // Opperator holds the seven characters just before the placeholder
                                // as VFPToolkit's SubStr counts them. It is later only searched
                                // for LIKE.
                                EvaluationModel.FilterAusAppModel activeFilter = new()
                                {
                                    AnfangPosition = cSS,
                                    Typ = filterType,
                                    Benennung = filterDescription,
                                    Opperator = VFPToolkit.Strings.SubStr(filterStrFrag, cSS - 7, 7),
                                    EndPosition = StrLen,
                                };
                                if (!string.IsNullOrWhiteSpace(filterValue))
                                {
                                    switch (filterType)
                                    {
                                        // A date default of HEUTE means the current time. Other
                                        // text is parsed, and a failure leaves DateTime.MinValue.
                                        case "D":
                                            if (filterValue.ToUpper().TrimAll() == "HEUTE")
                                            {
                                                activeFilter.StandardWert = DateTime.Now;
                                            }
                                            else
                                            {
                                                _ = DateTime.TryParse(filterValue, out DateTime hdat);
                                                activeFilter.StandardWert = hdat;
                                            }
                                            break;
                                        // J, JA, T and .T. mean true, in any letter case; any
                                        // other text means false.
                                        case "L":
                                            filterValue = filterValue.ToUpper();
                                            activeFilter.StandardWert =
                                                filterValue == "J" || filterValue == "JA" 
                                                || filterValue == "T" || filterValue == ".T.";
                                            break;
                                        // A value containing '.' or ',' becomes a decimal,
                                        // otherwise an int. A failed parse gives 0.
                                        case "N":
                                            if (filterValue.Contains(".") || filterValue.Contains(","))
                                            {
                                                _ = decimal.TryParse(filterValue, out decimal dec);
                                                activeFilter.StandardWert = dec;
                                            }
                                            else
                                            {
                                                _ = int.TryParse(filterValue, out int number);
                                                activeFilter.StandardWert = number;
                                            }
                                            break;
                                        case "C":
                                            activeFilter.StandardWert = filterValue;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without W, defaults are DBNull for dates, false, int 0 and
                                    // an empty string.
                                    switch (filterType)
                                    {
                                        case "D":
                                            activeFilter.StandardWert = DBNull.Value;
                                            break;
                                        case "L":
                                            activeFilter.StandardWert = false;
                                            break;
                                        case "N":
                                            activeFilter.StandardWert = 0;
                                            break;
                                        case "C":
                                            activeFilter.StandardWert = "";
                                            break;
                                    }
                                }

                                // Dates are always length 10. Otherwise len wins when set, else 10
                                // for numbers, 200 for text and 1 for logical.
                                activeFilter.Length = (filterType == "D") 
                                    ? 10 : fBlength == 0 
                                        ? ((filterType == "N") 
                                            ? 10 
                                            : ((filterType == "C")
                                                ? 200 
                                                : 1))
                                        : fBlength;
                                activeFilter.Dec = (filterType == "N") ? fBdec : 0;

                                // Placeholders are added in the order they appear, left to right.
                                // The substitution step relies on this ascending order.
                                FilterUser.Add(activeFilter);
                                // The placeholder is masked with the same number of X characters.
                                // This stops it being found again, and keeping the length keeps
                                // every stored position valid.
                                filterStrFrag = filterStrFrag.Splice(cSS, StrLen - cSS, new StringBuilder().Insert(0, "X", StrLen - cSS).ToString());
                            }
                            else
                            {
                                // The message carries the original fragment and the Caption.
                                // Entries found before the bad placeholder remain in FilterUser.
                                Dd_ret = new DDretBool(
                                    false, Resources._t0551_1_schwerer_fehler + "\r\n" + Resources._fehlerhafter_sqlbefehl + "\r\n" + Resources._tsg_602 + "\r\n" + controlledStrFrag2 + "\r\n" + Caption, "", 0);
                                testLoop = false;
                            }
                        }
                        else
                        {
                            testLoop = false;
                        }
                    }
                    else
                    {
                        testLoop = false;
                    }
                } while (testLoop);

                // Second pass over optional blocks: each pass takes the first "{{" and the first
                // "}}", computed the same way as cSS.
                if (FilterUser.Count > 0)
                {
                    testLoop = true;
                    do
                    {
                        cSS = filterStrFrag.ToLower().IndexOf("{{".ToLower()) + 1;
                        StrLen = filterStrFrag.ToLower().IndexOf("}}".ToLower()) + 1;

                        if (cSS > 0 && StrLen > 0 && StrLen > cSS)
                        {
                            foreach (var user in FilterUser)
                            {
                                // A block is linked to a placeholder that lies inside it only if
                                // its neighbours lie outside, so a block holding exactly one
                                // placeholder gets its span in AnfangPosition2 and EndPosition2.
                                if (cSS < user.AnfangPosition && StrLen > user.EndPosition) 
                                {
                                    int userFilterIndex = FilterUser.IndexOf(user);
                                    if ((user == FilterUser.Last() || FilterUser.ElementAt(userFilterIndex + 1).AnfangPosition > StrLen) && (user == FilterUser.First() || FilterUser.ElementAt(userFilterIndex - 1).AnfangPosition < cSS))
                                    {
                                        user.AnfangPosition2 = cSS;
                                        user.EndPosition2 = StrLen;
                                        break;
                                    }
                                }
                            }
                            // Both markers become ¶¶ of the same length, so the next pass finds
                            // the next pair and stored positions stay valid.
                            filterStrFrag = filterStrFrag.Splice(cSS, 2, "¶¶");
                            filterStrFrag = filterStrFrag.Splice(StrLen, 2, "¶¶");
                        }
                        else
                        {
                            testLoop = false;
                        }
                    } while (testLoop);
                }

                // The explicit bool conversion reads the success flag of the result.
                if ((bool)Dd_ret && FilterUser.Count > 0)
                {
                    bool lFirst = false;
                    // Outside Ansehen mode substitution always runs. In Ansehen mode it needs a
                    // non-blank filterAusApp.
                    if (Mode != EvaluationModel.Modus.Ansehen)
                    {
                        lFirst = true;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(filterAusApp))
                        {
                            lFirst = true;
                        }
                    }
                    if (lFirst)
                    {
                        // nDft is the running length difference caused by earlier replacements. It
                        // shifts positions recorded on the unchanged text to where they now lie.
                        string nsFilt = "";
                        var nDft = 0;
                        var nDlast = 0;
                        int nLast = 0;
                        foreach (var user in FilterUser)
                        {
                            switch (user.Typ)
                            {
                                case "N":
                                    // Number defaults from the first loop are always an int or a
                                    // decimal, so this cast holds. The value is formatted at width
                                    // 20 with Dec decimals.
                                    decimal numberValue = user.StandardWert is decimal decValue ? decValue : (int)user.StandardWert;
                                    nsFilt = Extensions.FormatNumberToString<decimal>(numberValue, 20, user.Dec);
                                    break;
                                case "L":
                                    // Logical values become "1" or "0".
                                    nsFilt = Convert.ToBoolean(user.StandardWert) ? "1" : "0";
                                    break;
                                case "C":
                                    nsFilt = user.StandardWert.ToString();
                                    // Without LIKE in the operator, text is only quote-escaped and
                                    // not wrapped in quotes, so the SQL must surround the
                                    // placeholder with quotes itself.
                                    if (user.Opperator.ToLower().IndexOf("like".ToLower()) < 0 && nsFilt.Contains("'"))
                                    {
                                        nsFilt = nsFilt.FindAndReplaceChars("'", "''");
                                    }
                                    if (user.Opperator.ToLower().IndexOf("like".ToLower()) >= 0)
                                    {
                                        // With LIKE, blank text becomes " %" and other text gets a
                                        // trailing %. A leading * turns every * into %, quotes are
                                        // doubled and the result is quoted, so "*ab" gives
                                        // "'%ab%'".
                                        nsFilt = string.IsNullOrWhiteSpace(nsFilt.FindAndReplaceChars("'", "")) || 
                                            string.IsNullOrWhiteSpace(nsFilt.FindAndReplaceChars("\"", "")) ? " %" : nsFilt + "%";
                                        if (nsFilt.StartsWith("*"))
                                        {
                                            nsFilt = nsFilt.FindAndReplaceChars("*", "%");
                                        }
                                        if (nsFilt.Contains("'"))
                                        {
                                            nsFilt = nsFilt.FindAndReplaceChars("'", "''");
                                        }
                                        nsFilt = "'" + nsFilt + "'";
                                    }
                                    break;
                                default:
                                    // Dates and any other type use their default string form
                                    // inside quotes. A DBNull default gives the empty literal ''.
                                    nsFilt = "'" + $"{user.StandardWert}".FindAndReplaceChars("'", "''") + "'";
                                    break;
                            }

                            // Blank replacement text skips the entry, leaving its span unchanged.
                            if (!string.IsNullOrWhiteSpace(nsFilt))
                            {
                                // An empty default inside an optional block replaces the whole
                                // block, braces included, with the text ' 1=1 '. Only text and
                                // date defaults can be empty, since numbers give "0" and logical
                                // values give "False".
                                if (string.IsNullOrWhiteSpace($"{user.StandardWert}") && (user.AnfangPosition2 > 0 && user.EndPosition2 > 0))
                                {
                                    nsFilt = "' 1=1 '";
                                    cSS = user.AnfangPosition2;
                                    StrLen = user.EndPosition2;
                                    // The length runs from the opening {{ through the closing }}
                                    // pair, which is StrLen - cSS + 2 characters, moved by nDft.
                                    filterStrFrag = filterStrFrag.Splice(cSS + nDft, StrLen + 1 - cSS + 1, nsFilt);
                                    nLast = StrLen + 1 - cSS + 1;
                                }
                                else
                                {
                                    cSS = user.AnfangPosition;
                                    StrLen = user.EndPosition;
                                    // Otherwise only the placeholder span of StrLen - cSS + 1
                                    // characters is replaced.
                                    filterStrFrag = filterStrFrag.Splice(cSS + nDft, StrLen - cSS + 1, nsFilt);
                                    nLast = StrLen - cSS + 1;
                                }
                                nDlast = nsFilt.Length;
                                // Example: a 13-character span replaced by "'%ab%'" (6 characters)
                                // lowers nDft by 7, moving every later placeholder 7 places left.
                                nDft = nDft + nDlast - nLast;
                            }
                        }
                        // Removes the ¶ markers, so a block whose placeholder got a value keeps
                        // its inner text without the braces.
                        UserSql = filterStrFrag.FindAndReplaceChars('¶'.ToString(), "");
                    }
                    else
                    {
                        // In Ansehen mode without filterAusApp, placeholders were found but none
                        // may be filled, so the call reports that no filter is defined.
                        Dd_ret = new DDretBool(false, Resources._t1129_keine_filter_definiert, Caption, 0);
                    }
                }
            }
            // On failure, UserSql still holds its previous text, because it is only written after
            // a successful substitution.
            return Dd_ret;
        }
    }
}
