/*
 * Loads an evaluation's detail and header rows for one number and turns them into shared static
 * state: type-1 detail rows become Fields, type-2 rows become Filters. It also builds display
 * captions from expressions and renders value lists as SQL IN, NOT IN and LIKE clauses or as
 * INLIST expressions. Create_IaDetail_IaHeader fills Details and Header. Initfields and
 * FilterIDlesen read Details, so they must run after it. FilterIDlesen iterates and extends
 * Fields, so Initfields must run before it. Methods returning DDretBool use null for success and
 * return a DDretBool only on error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using fenvoBex.Models;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using pelveRel.MentionDbContext;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro.Models.Mention;
using static garraTro.Models.Mention.InfoModulAuswertung;
using Modus = fenvoBex.Models.EvaluationDataModel.Modus;
using fenvoBex.Models;

namespace pelveRel;

internal static partial class DsInfo
{
    #region auswNr, mode, fields, items, filters
    private static int _auswNr;

    //-------------------------------------------------
    public static List<FilterAusAppModel> FilterUser { get; set; }


    private static string InsertSql;
    private static string FilterJoin;
    private static string WhereIn;

    private static List<(string, string)> _fieldReplace = null;
    private static string _itabJoin;
    private static string _fieldAdd;

    /// <summary>
    /// Splits the lowercased expression on '+' and appends each part's text in turn. Example:
    /// "'Ab'+cd" becomes "ab" then "cd", giving "abcd". Prefixed parts are resolved through
    /// resources or DDve instead of being appended literally.
    /// </summary>
    private static string ExtractCaption(string longname)
    {
        // The whole input is lowercased, so resource keys are looked up in lower case and quoted
        // literal text also ends up in lower case.
        longname = longname.ToLower();
        var result = "";
        string key, key1, value;
        var ausdr = longname.Split('+');
        foreach (var s in ausdr)
        {
            key = s.TrimStart();
            // This check must come before the general "_t" check, because "_tsg" also starts with
            // "_t" and would otherwise be looked up with its parentheses still in the key.
            if (key.StartsWith("_tsg"))
            {
                // Parentheses are turned into a key suffix, e.g. "_tsg(12)" becomes the resource
                // key "_tsg_12".
                key = key.Replace("(", "_");
                key = key.Replace(")", "").TrimAll();
                result += dnI18n.Properties.Resources.ResourceManager.GetString(key);
                continue;
            }

            if (key.ToLower().StartsWith("strtr") || key.ToLower().StartsWith("chrtran"))
            {
                // Keeps the text after the first "(" and drops trailing ")". For example,
                // "strtr(_t5,a,b)" becomes "_t5,a,b", which is split into the key "_t5", a search
                // text and a replacement.
                int i = key.IndexOf("(", StringComparison.Ordinal) + 1;
                key = key.Substring(i);
                key = key.TrimEnd(')');
                if (!string.IsNullOrWhiteSpace(key))
                {
                    var keys = key.Split(',');
                    key = keys[0].ToLower();
                    // With a single argument nothing is appended. With three arguments, the
                    // resource text is appended and then the second argument is replaced by the
                    // third.
                    if (keys.Length > 1)
                    {
                        key = keys[0].ToLower();
                        result += dnI18n.Properties.Resources.ResourceManager.GetString(key);
                        key = keys[1];
                        value = keys[2];
                        // The replacement runs over the whole caption built so far, including text
                        // from earlier '+' parts, not just the text looked up here.
                        result = result.Replace(key, value);
                    }
                }

                continue;
            }

            if (key.StartsWith("_ve"))
            {
                // The text between the parentheses must be an integer; Convert.ToInt32 throws a
                // FormatException for non-numeric text.
                key = key.Extract("(", ")").TrimAll();
                result += ExeStart.DDve.GetKeyString(Convert.ToInt32(key));
                continue;
            }

            if (key.StartsWith("_t"))
            {
                result += dnI18n.Properties.Resources.ResourceManager.GetString(key);
                continue;
            }

            // Blank parts, such as those produced by "++", add nothing to the result.
            if (string.IsNullOrWhiteSpace(key))
            {
                key += " ";
                continue;
            }

            // Every single quote in the part is removed, not only the enclosing pair.
            if (key.StartsWith("'"))
            {
                result += key.Replace("'", "");
                continue;
            }

            result += key;
        }

        return result;
    }

    /// <summary>
    /// Every licence condition below must hold and auswNr must be non-zero, or the result is false.
    /// With a user SQL text, the test is whether that text mentions "adressen". Without one, the
    /// test is whether any type-1 detail of this evaluation points at an itab id whose field_dbf is
    /// 'adressen' with a blank name. The check runs in memory when iadetails is given and against
    /// the database otherwise.
    /// </summary>
    public static bool Dsgvo_prot_notwendig_Ermitteln(int auswNr, string userSql,
        IEnumerable<InfoModulAuswertungsDetail> iadetails = null)
    {
        /// True if user may have delete-right and there are some rows with "Listenabgabe" in AuswertungsDetail
        if (ExeStart.DDlizenz.Mo49Dat >= DateTime.Now &&
            ExeStart.DDlizenz.Mo49Liz >= ExeStart.DDlizenz.MainLiz &&
            !ExeStart.DDve._ve2135DSGVOOhneProtListe &&
            auswNr != 0)
        {
            // A non-blank userSql never reaches the database: it returns true if "adressen"
            // appears anywhere in it, in any case, and false otherwise.
            if (string.IsNullOrWhiteSpace(userSql))
            {
                // SQL Server pads with trailing blanks when comparing strings, so field_name =
                // SPACE(1) also matches an empty field_name.
                var cSql = "SELECT field_id FROM itab WITH(NOLOCK) WHERE field_dbf = 'adressen' AND field_name = SPACE(1)";

                var dataTable = DDRFreeSelect.bSuchToDataTable(cSql);
                // When the query fails (elOk false), itabIds stays null and the method falls
                // through to false.
                var itabIds = dataTable.elOk
                    ? dataTable.fGetDataTable()
                        .AsEnumerable()?.Select(row => row.Field<int>("field_id"))
                    : null;
                if (itabIds != null)
                {
                    if (iadetails != null)
                    {
                        // Mirrors the TOP 5 query below. Taking five and counting them only
                        // answers whether at least one matching detail exists.
                        var iadet = iadetails
                            .Where(detail => detail.Nummer == auswNr && detail.Type == 1 &&
                                             itabIds.Contains(detail.IdDbf)).AsEnumerable()
                            .OrderBy(detail => detail.ID)
                            .Select(detail => detail.ID)
                            .Take(5);
                        return iadet.Count() > 0;
                    }

                    // The id list is inlined, e.g. ids 3 and 7 give "iaiddbf IN(3, 7)".
                    cSql = " SELECT TOP 5 iaid FROM iadetail WITH(NOLOCK) " +
                           $"WHERE ianr = {auswNr.CharExp()} AND iatyp = 1 AND iaiddbf IN({string.Join(", ", itabIds)})";

                    return DDRFreeSelect.bSuchCount(cSql) > 0;
                }
            }
            else
            {
                if (userSql.ToLower().Contains("adressen")) return true;
            }
        }

        return false;
    }

    #region Filter - Schreibweise für InlistVonbis

    /// <summary>
    /// Turns a comma-separated value list into one filter expression. colTyp 'N' gives numbers and
    /// 'C', 'M' or 'D' gives quoted strings or dates. dotNet chooses INLIST syntax over SQL IN or
    /// LIKE, and oper 14 negates the result. A value starting with '*' switches the whole list to
    /// LIKE terms.
    /// </summary>
    internal static string Filter_inlist_von(int oper, string vonFilter, string feldname, char colTyp, bool dotNet,
        int dec)
    {
        /// in Filter auch geklammerte Werte "($xy, D22, 'abdf,gh')" möglich allerdings werden alle Werte nebeneinander gestellt

        var not = oper ==
                  14; /* bei Itfilter 2-Feld aber muss der ! vor dem INLIST stehen! Ausser DotNet
                                                       auswertung*/
        vonFilter = vonFilter.TrimAll();
        // An empty numeric filter becomes "0", so it still yields a clause such as "feld IN(0)".
        if (string.IsNullOrWhiteSpace(vonFilter) && colTyp.Equals('N'))
            vonFilter = "0";

        var verkn = false;
        var weiter = false;
        List<string> liste = null;
        if (!string.IsNullOrWhiteSpace(vonFilter))
        {
            // Only one outer pair of parentheses is stripped.
            if (vonFilter.StartsWith("(") && vonFilter.EndsWith(")"))
                vonFilter = vonFilter.Substring(1, vonFilter.Length - 2);
            // For text and date types, a trailing comma becomes an extra empty value ''. For other
            // types the comma is dropped.
            if (vonFilter.EndsWith(","))
                vonFilter = "CMD".Contains(colTyp) ? vonFilter + "''" : vonFilter.Substring(0, vonFilter.Length - 1);
            // A blank colTyp skips all conversion, and vonFilter is used as given.
            if (!string.IsNullOrWhiteSpace(colTyp.ToString()))
            {
                if (colTyp.Equals('N'))
                {
                    string trenner;
                    // With decimals, ';' separates the values because ',' may be the decimal mark.
                    // Both '.' and ',' are rewritten to the current culture's mark. Example with a
                    // "." culture: "1,5;2" becomes "1.5;2", which yields "1.5,2".
                    if (dec == 0)
                    {
                        trenner = ",";
                        vonFilter = vonFilter.FindAndReplaceChars(";", ",");
                    }
                    else
                    {
                        trenner = ";";
                        var culture = Thread.CurrentThread.CurrentCulture;
                        var dp = culture.NumberFormat.NumberDecimalSeparator;
                        if (dp == ".")
                            vonFilter = vonFilter.FindAndReplaceChars(",", ".");
                        else if (dp == ",") vonFilter = vonFilter.FindAndReplaceChars(".", ",");
                    }

                    var voninlist = vonFilter;
                    var tempInList = "";
                    // verkn serves here only as the loop flag and ends false, so numeric lists
                    // never take the LIKE path. Each token is tried as an int, then as a decimal.
                    // Blank tokens and tokens that parse as neither are dropped.
                    do
                    {
                        var i = voninlist.IndexOf(trenner);
                        if (i >= 0)
                        {
                            var istr = voninlist.Substring(0, i).TrimAll();
                            if (!string.IsNullOrWhiteSpace(istr))
                            {
                                if (int.TryParse(istr, out var inr))
                                    tempInList += $"{inr},";
                                else if (decimal.TryParse(istr, out var idec)) tempInList += $"{idec},";
                            }

                            voninlist = voninlist.Substring(i + 1);
                            // The loop continues only while non-blank text remains after the
                            // separator, so a trailing separator ends it.
                            verkn = !string.IsNullOrWhiteSpace(voninlist);
                        }
                        else
                        {
                            verkn = false;
                            if (!string.IsNullOrWhiteSpace(voninlist))
                            {
                                if (int.TryParse(voninlist.TrimAll(), out var inr))
                                    tempInList += $"{inr},";
                                else if (decimal.TryParse(voninlist.TrimAll(), out var idec)) tempInList += $"{idec},";
                            }
                        }
                    } while (verkn == true);

                    // If no token parsed, vonFilter is empty and the method returns an empty
                    // string.
                    vonFilter = tempInList.TrimEnd(',');
                }
                else if ("CMD".Contains(colTyp))
                {
                    // Walks the list one comma at a time. Entries before the last comma are
                    // handled in the first branch and the final entry in the else branch. liste
                    // collects the raw values that the LIKE output needs later.
                    int i;
                    var voninlist = vonFilter;
                    var tempInList = "";
                    var limitPos = "";
                    liste = new List<string>();
                    do
                    {
                        i = voninlist.IndexOf(",");
                        if (i >= 0)
                        {
                            // A blank entry becomes the empty literal '', and a value wrapped in
                            // single or double quotes loses those quotes.
                            limitPos = voninlist.Substring(0, i).Trim();
                            if (string.IsNullOrWhiteSpace(limitPos))
                                limitPos = "''";
                            // Zeichenketten werden  auch noch einmal von  Quotationmarks eingeschlossen
                            if ((limitPos.StartsWith("'") && limitPos.EndsWith("'")) ||
                                (limitPos.StartsWith("\"") && limitPos.EndsWith("\"")))
                            {
                                limitPos = limitPos.Substring(1, limitPos.Length - 2);
                                if (string.IsNullOrWhiteSpace(limitPos))
                                    limitPos = "''";
                            }

                            // TryParse uses the current culture and leaves MinValue on failure. In
                            // dotNet mode, unparsable dates are dropped; in SQL mode, the CharExp
                            // rendering is appended whatever the parse result.
                            if (colTyp.Equals('D'))
                            {
                                var dt = DateTime.MinValue;
                                DateTime.TryParse(limitPos, out dt);

                                if (dotNet)
                                {
                                    if (dt != DateTime.MinValue)
                                    {
                                        limitPos = dt.ToShortDateString();
                                        tempInList = tempInList + limitPos.CharExp(false) + ",";
                                    }
                                }
                                else
                                {
                                    limitPos = ((DateTime?)dt).CharExp(false);
                                    tempInList = tempInList + limitPos + ",";
                                }
                            }
                            else
                            {
                                // A leading '*' is removed. In SQL mode, '%' is put in front and
                                // any further '*' becomes '%', so "*mei*er" becomes "%mei%er".
                                // Setting verkn makes the whole filter come out as LIKE terms.
                                if (limitPos.StartsWith("*"))
                                {
                                    limitPos = !dotNet ? "%" + limitPos.Substring(1).TrimAll() : limitPos.Substring(1).TrimAll();
                                    if (!dotNet && limitPos.Contains("*"))
                                        limitPos = limitPos.FindAndReplaceChars("*", "%");
                                    verkn = true;
                                }

                                if (dotNet)
                                {
                                    liste.Add(limitPos);
                                    tempInList = tempInList + limitPos + ",";
                                }
                                else
                                {
                                    // Single quotes are doubled for SQL, except in the empty
                                    // literal ''. liste keeps this escaped but unquoted value,
                                    // while tempInList receives the quoted CharExp form.
                                    limitPos = limitPos == "''" ? limitPos : limitPos.FindAndReplaceChars("'", "''");
                                    liste.Add(limitPos);
                                    if (limitPos != "''") limitPos = limitPos.CharExp(false) ?? "";
                                    tempInList = tempInList + limitPos + ",";
                                }
                            }

                            // Looping stops when nothing but blanks follows the comma. A trailing
                            // comma already had '' appended above, so it still produces one final
                            // entry.
                            voninlist = voninlist.Substring(i + 1);
                            weiter = !string.IsNullOrWhiteSpace(voninlist);
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(limitPos))
                                limitPos = "''";
                            if (!string.IsNullOrWhiteSpace(voninlist))
                            {
                                limitPos = voninlist.TrimAll();
                                // Zeichenketten werden  auch noch einmal von  Quotationmarks eingeschlossen
                                if ((limitPos.StartsWith("'") && limitPos.EndsWith("'")) ||
                                    (limitPos.StartsWith("\"") && limitPos.EndsWith("\"")))
                                {
                                    limitPos = limitPos.Substring(1, limitPos.Length - 2);
                                    if (string.IsNullOrWhiteSpace(limitPos))
                                        limitPos = "''";
                                }

                                if (colTyp.Equals('D'))
                                {
                                    var dt = DateTime.MinValue;
                                    DateTime.TryParse(limitPos, out dt);
                                    // Unlike earlier entries, in dotNet mode an unparsable final
                                    // date adds '' instead of being dropped.
                                    if (dotNet == true)
                                    {
                                        if (dt > DateTime.MinValue)
                                        {
                                            limitPos = dt.ToShortDateString();
                                            tempInList += limitPos.CharExp(false);
                                        }
                                        else
                                        {
                                            tempInList += "''";
                                        }
                                    }
                                    else
                                    {
                                        limitPos = ((DateTime?)dt).CharExp(false);
                                        // Unlike earlier entries, in SQL mode the final date is
                                        // appended only when it parsed.
                                        if (dt > DateTime.MinValue)
                                            tempInList += limitPos;
                                    }
                                }
                                else
                                {
                                    if (limitPos.StartsWith("*"))
                                    {
                                        limitPos = !dotNet ? "%" + limitPos.Substring(1).TrimAll() : limitPos.Substring(1).TrimAll();
                                        if (!dotNet && limitPos.Contains("*"))
                                            limitPos = limitPos.FindAndReplaceChars("*", "%");
                                        verkn = true;
                                    }

                                    if (dotNet)
                                    {
                                        // A blank final value is skipped in both modes, and this
                                        // final entry gets no trailing comma in SQL mode.
                                        if (!string.IsNullOrWhiteSpace(limitPos))
                                        {
                                            liste.Add(limitPos);
                                            tempInList = tempInList + limitPos + ",";
                                        }
                                    }
                                    else
                                    {
                                        //(limitPos == "''" || limitPos != "") muss sein 
                                        limitPos = limitPos == "''" ? limitPos : limitPos.FindAndReplaceChars("'", "''");
                                        if (!string.IsNullOrWhiteSpace(limitPos))
                                        {
                                            liste.Add(limitPos);
                                            limitPos = limitPos == "''" ? limitPos : limitPos.CharExp(false) ?? "";
                                            tempInList += limitPos;
                                        }
                                    }
                                }
                            }

                            weiter = false;
                        }
                    } while (weiter == true);

                    vonFilter = tempInList;
                }
            }
        }

        var result = "";
        if (!string.IsNullOrWhiteSpace(vonFilter))
        {
            // verkn is true only if some text value started with '*'; otherwise a plain value list
            // is emitted.
            if (!verkn)
            {
                if (dotNet == true)
                {
                    int inlistcount = 0;
                    int i;
                    var inlistStr = vonFilter;
                    do
                    {
                        // INLIST calls are split into chunks of 24 values joined by OR. Example:
                        // 30 values (29 commas) give one INLIST with values 1–24 and a second with
                        // 25–30. The two are wrapped in parentheses because inlistcount is 2.
                        if (vonFilter.Occurence(",") > 24)
                        {
                            inlistcount++;
                            i = vonFilter.IndexOfNth(",", 24);
                            if (i >= 0)
                            {
                                // Cuts the first chunk just before the 24th comma; the remainder
                                // starts after that comma, so the next INLIST call starts with
                                // the following value after the field name.
                                inlistStr = vonFilter.Substring(0, i);
                                vonFilter = vonFilter.Substring(i + 1);
                                verkn = true;
                            }
                        }
                        else
                        {
                            inlistStr = vonFilter;
                            inlistcount++;
                            verkn = false;
                        }

                        result += (inlistcount > 1 ? " OR " : "") + " INLIST(" + feldname + ", " + inlistStr + ")";
                    } while (verkn == true);

                    if (inlistcount > 1)
                        result = "(" + result + ")";
                    // For oper 14, the negation '!' goes in front of the whole (possibly
                    // OR-joined) INLIST expression.
                    if (not == true)
                        result = " !" + result;
                }
                else
                {
                    result = not
                        ? feldname + " NOT IN(" + vonFilter + ")"
                        : feldname + " IN(" + vonFilter + ")";
                }
            }
            else
            {
                // LIKE output is produced only when liste holds a non-blank first value.
                if (liste != null && liste.Count > 0 && !string.IsNullOrWhiteSpace(liste.First()))
                {
                    if (!dotNet)
                    {
                        result = "(";
                        foreach (var iadetail in liste)
                        {
                            // Each value becomes "feld LIKE 'value%'", a prefix match, and ''
                            // becomes LIKE ' %'. An entry gets a leading OR when its first
                            // occurrence in liste is not at index 0.
                            if (!string.IsNullOrWhiteSpace(iadetail))
                                result = $"{result}{(liste.IndexOf(iadetail) > 0 ? " OR " : "")}{feldname} LIKE {(iadetail.TrimAll() == "''" ? "' %'" : (iadetail.TrimAll() + "%").CharExp(false) ?? "")}";
                        }

                        result += ")";
                        if (not == true)
                            result = " NOT " + result;
                    }
                    else
                    {
                        // In dotNet mode each value becomes a contains match, '%value%'. Negation
                        // rewrites every LIKE to NOT LIKE instead of prefixing the group.
                        foreach (var iadetail in liste)
                        {
                            if (!string.IsNullOrWhiteSpace(iadetail))
                            {
                                result = result + (liste.IndexOf(iadetail) > 0 ? " OR " : "") + feldname +
                                         " LIKE " + "'%" + iadetail.TrimAll() + "%'";
                            }
                        }

                        if (not == true)
                            result = result.Replace("LIKE", "NOT LIKE");
                    }
                }
            }
        }

        return result;
    }

    #endregion
    #endregion

    #region Itab, Header, Details ermitteln
    /// <summary>
    /// Values 0, 1 and 2 map to their own modes; any other value, including negatives, gives
    /// UserdefSql.
    /// </summary>
    private static Modus InitModus(int mode)
    {
        return mode switch
        {
                0 => Modus.Normal,
                1 => Modus.UserdefStruct,
                2 => Modus.TmpTable,
                _ => Modus.UserdefSql
        };
    }

    /// <summary>
    /// Builds Itab and ItabRela only on the first successful call. Later calls return null at once
    /// while Itab is set. On error, both stay unassigned and the error is returned.
    /// </summary>
    private static DDretBool Create_Itab_ItabRela()
    {
        if (Itab == null)
        {
            var initItab = new InitItab();
            (var itab, var rela, var error) = initItab.Create();
            if (error != null)
                return error;
            Itab = itab;
            ItabRela = rela;
        }

        return null;
    }

    /// <summary>
    /// All queries run inside one context, which is disposed at the end. ValidateQuery executes
    /// each query once to turn command failures into a DDretBool before the real reads.
    /// </summary>
    private static DDretBool Create_IaDetail_IaHeader(int auswNr)
    {
        using (var dbEntities = new Db())
        {
            var iaDetail = dbEntities.InfoModulAuswertungsDetails
                .Where(iadetail => iadetail.Nummer == auswNr);
            var errorCloning = iaDetail.ValidateQuery("iaDetail");
            if (errorCloning != null)
                return errorCloning;
            // Details is assigned before the empty check, so an unknown number leaves Details as
            // an empty list while Header keeps its previous value.
            Details = iaDetail.ToList();

            var iaHeader = dbEntities.InfoModulAuswertungen.Where(iaheader => iaheader.Nummer == auswNr);
            errorCloning = iaHeader.ValidateQuery("iaHeader");
            if (errorCloning != null)
                return errorCloning;
            // Count() queries the database again, and zero rows return the not-found message
            // together with the number.
            if (iaDetail.Count() == 0)
                return new DDretBool(false, dnI18n.Properties.Resources._t1054_auswertung_nicht_gefunden + " (Nr. " + auswNr + ")");
            Header = iaHeader.FirstOrDefault();
        }

        return null;
    }

    /// <summary>
    /// Executes the query and discards the rows, only so that EF command execution errors surface
    /// here. Only EntityCommandExecutionException is converted, using "ef_table_" plus tableName;
    /// other exceptions propagate.
    /// </summary>
    private static DDretBool ValidateQuery<T>(this IQueryable<T> query, string tableName = "")
    {
        try
        {
            var result = query.ToList();
        }
        catch (System.Data.Entity.Core.EntityCommandExecutionException e)
        {
            return DbExtensions.HandleExecutionException(e, query, "ef_table_" + tableName);
        }

        return null;
    }

    #endregion

    #region Validieren Sortierung / IDs

    private static DDretBool ValidatIDs(int auswNr)
    {
        // wird benötigt, um Berechnungen bei Tabllen mit mehreren Untertabellen anwenden zu können
        // Wird überschrilen wenn definiertes SQL verwendet wird !!!

        if (!string.IsNullOrWhiteSpace(UserSql)) return null;

        // Collects the distinct detail IDs of this evaluation from the already loaded Details.
        var detailIDs = (from detail in Details.AsEnumerable()
            where detail.Nummer == auswNr
            group detail by detail.ID
            into grpId
            select grpId.Key);
        // Any ID in the listed single values or inclusive ranges rejects the evaluation. For
        // example, 1161 falls in 1160–1164, while 1149 matches nothing.
        var wrongIDs = detailIDs.Any(id => ((id.In(1148,1150, 1152, 1154, 1156, 1158)) || (id >= 1160 && id <= 1164) ||
            (id >= 1283 && id <= 1293) ||
            (id >= 1318 && id <= 1328) ||
            (id >= 1392 && id <= 1402) ||
            (id >= 1428 && id <= 1434) ||
            (id >= 1436 && id <= 1439)
        ));
        return wrongIDs ? new DDretBool(false, dnI18n.Properties.Resources._t1020_1_diese_auswertung_ist_aufgrund_einer_internen +
                                                 Environment.NewLine + dnI18n.Properties.Resources._t1020_2_aendrg_datenstrukturen_ungueltig_und_muss +
                                                 Environment.NewLine + dnI18n.Properties.Resources._t1020_3_neu_erstellt_werden) : null;
    }

    #endregion

    #region Filter lesen, Filterbez.

    /// <summary>
    /// Returns early with UserSql set. In Normal or UserdefStruct mode, Filters is rebuilt from the
    /// type-2 details. In every mode, each filter is then made to have a matching entry in Fields.
    /// </summary>
    public static void FilterIDlesen(int auswNr)
    {
        if (!string.IsNullOrWhiteSpace(UserSql)) return;

        if (Mode == Modus.Normal || Mode == Modus.UserdefStruct)
        {
            var tmpDetails = Details.Where(x => x.Nummer == auswNr && x.Type == 2);
            // When Mode's underlying value is above zero, only details with Konst equal to 1
            // remain.
            if (Mode > 0)
                tmpDetails = tmpDetails.Where(x => x.Konst == 1);

            Filters = tmpDetails.AsEnumerable()
                .OrderBy(detail => detail.Or)
                .ThenBy(detail => detail.Operator)
                .ThenBy(detail => detail.ID)
                .Select(detail => new FilterModel
                {
                    IaId = detail.ID,
                    IaIdDbf = detail.IdDbf,
                    Or = detail.Or,
                    VonStr = detail.IaKon1,
                    BisStr = detail.IaKon2,
                    VonNr = detail.VonN,
                    BisNr = detail.BisN,
                    VonDatum = detail.VonD,
                    BisDatum = detail.BisD,
                    Konst = detail.Konst,
                    Operator = detail.Operator,
                    FilterGr = detail.FilterGr
                })
                .ToList();

            //find FilterfeldID out of FilterBez
            var iaDetailBezeichner = tmpDetails.AsEnumerable()
                .OrderBy(detail => detail.Or)
                .ThenBy(detail => detail.Operator)
                .ThenBy(detail => detail.ID).Select(detail => detail.BezFilter.ToLower().TrimEnd()).ToList();
            // The name list uses the same ordering as Filters, so index i of a name is index i in
            // Filters. Fields with IaId of 1000 or more are skipped. IndexOf finds the first
            // match, so of several filters with the same name only the first receives the field's
            // IaId.
            if (iaDetailBezeichner != null && iaDetailBezeichner.Any())
            {
                //for each Field there must be a Filter-Field
                foreach (var field in Fields)
                {
                    if (field.IaId >= 1000)
                        continue;
                    if (iaDetailBezeichner.Contains(field.IaKon1.ToLower().TrimEnd()))
                    {
                        var i = iaDetailBezeichner.IndexOf(field.IaKon1.ToLower().TrimEnd());
                        Filters[i].IaId = field.IaId;
                    }
                }
            }
        }

        // In other modes Filters is not rebuilt here, so this loop works on whatever Filters
        // already holds.
        if (Filters != null && Filters.Any())
        {
            int iaid;
            bool fieldfound;
            FilterModel filter;
            FieldModel field;
            for (var i = 0; i < Filters.Count; i++)
            {
                filter = Filters[i];
                fieldfound = false;
                // A field matches a filter only when both IaId and IaIdDbf are equal.
                for (iaid = 0; iaid < Fields.Count; iaid++)
                {
                    field = Fields[iaid];
                    if (filter.IaId == field.IaId && filter.IaIdDbf == field.IaIdDbf)
                    {
                        fieldfound = true;
                        break;
                    }
                }

                // Falls das Feld nicht in den Feldern vorhanden ist, muss es hinzugefügt werden
                if (!fieldfound)
                {
                    // IaCol -1 marks a field that exists only because a filter needs it.
                    var fieldModel = new FieldModel() { IaId = filter.IaId, IaIdDbf = filter.IaIdDbf, IaCol = -1 };
                    Fields.Add(fieldModel);
                }


                // This reads Fields[iaid]; when a match was found the loop broke early and iaid holds
                // the matched index, so Fields[iaid] is that field. When no match was found iaid
                // equals the old Count, which after the Add is the index of the appended field.
                if (filter.Or || (filter.IaId<1000 && Fields[iaid].IaCol == -1))
                {
                    // The element is read into a local, changed and written back, which keeps the
                    // change in the list even if FieldModel is a value type whose indexer returns
                    // a copy.
                    var temp = Fields[iaid];
                    temp.IaCol = 0;
                    Fields[iaid] = temp;
                }
            }
        }
    }

    #endregion

    #region Felder lesen

    /// <summary>
    /// Builds Fields from the type-1 details of this evaluation, ordered by Col. AlignRight is true
    /// only for Allignment 1, and IaCalcTyp takes the first character of CalcType, or '\0' when it
    /// is empty.
    /// </summary>
    private static void Initfields(int auswNr) => Fields = Details.AsEnumerable()
        .Where(detail => detail.Nummer == auswNr && detail.Type == 1)
        .OrderBy(detail => detail.Col)
        .Select(detail => new FieldModel
        {
            IaId = detail.ID,
            IaIdDbf = detail.IdDbf,
            IaKon1 = detail.IaKon1,
            IaKon2 = detail.IaKon2,
            IaKon3 = detail.IaKon3,
            IaKon3Dbf = detail.Kon3Dbf,
            IaCol = detail.Col,
            Width = detail.Width,
            AlignRight = detail.Allignment == 1,
            Dec = detail.Dec,
            FunkGrup = detail.FunkGrup,
            FunkGes = detail.FunkGes,
            SortGr = detail.SortGr,
            DescGr = detail.DescGr,
            IaCalcTyp = detail.CalcType.FirstOrDefault(),
            AusdrGr = detail.AusDrGr,
            AusdrGes = detail.AusDrGes,
            GesVonZ = detail.GesVonZ,
            UserSql = detail.Sql
        }).ToList();


    #endregion
}
