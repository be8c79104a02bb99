/*
 * Turns the field list of a data selection into query parts and evaluates expressions for single
 * rows. FormelIDlesen adds field entries that formulas refer to. ReadPrimaryTable and
 * SelectRightTable resolve the primary table and the join relations from Itab and ItabRela.
 * GetSelect, GetFilterFromItabRela and the DataRow filter builders then assemble the SELECT, WHERE
 * and filter texts. All of them share the static Fields, Filters, Relations, Header and Global
 * state, and ReadPrimaryTable must run before SelectRightTable. PublicVar_Eval fills placeholders
 * in SQL text, and ReadExpression computes amounts, roundings and document names per DataRow.
 */
using fenvoBex;
using fenvoBex.Models;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro.Models.Mention;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace pelveRel
{
    internal static partial class DsInfo
    {
        /// <summary>
        /// Im Formel können Nummer stehen z.B. kgr_abzug(#1.067#) dann wird aus #1.067# -> ergibt 67 ergibt Len(67) -> ergibt 2 -> somit 
        /// Substring(1, 2)
        /// </summary>
        public static void FormelIDlesen()
        {
            // New entries are collected here and appended only after the loop, so the loop bound
            // and the existence check below see the original list only.
            List<FieldModel> formel = new List<FieldModel>();
            for (int i = 0; i < Fields.Count; i++)
            {
                var field = Fields[i];
                // Only entries with IaId below 1000 carry formulas in IaKon3. The parallel
                // IaKon3Dbf text holds, at the same character offsets, the digits that are read as
                // IaIdDbf.
                if (field.IaId < 1000)
                {
                    string formelIds = field.IaKon3.Trim();
                    string dbf = field.IaKon3Dbf.Trim();
                    // The scan starts at whichever marker comes first, '#' or '&'. When neither is
                    // present, pos is negative and the while loop is skipped.
                    int index = formelIds.IndexOfNth('#', 1);
                    int index1 = formelIds.IndexOfNth('&', 1);
                    int pos;
                    if (index >= 0 && index1 >= 0)
                    {
                        pos = Math.Min(index, index1);
                    }
                    else if (index >= 0)
                    {
                        pos = index;
                    }
                    else
                    {
                        pos = index1;
                    }
                    while (pos >= 0)
                    {
                        int forlLen;
                        int posX;
                        // A '#' marker reads the number starting at the marker itself, while an
                        // '&' marker starts two characters after it.
                        string emedded = formelIds.Substring(pos, 1);
                        if (emedded == "#")
                            posX = 0;
                        else
                            posX = 2;
                        // The digit count from StellenAnzahl (4 or 6) is capped at the characters
                        // left, so the Substring calls never run past the end of the formula text.
                        forlLen = Math.Min(StellenAnzahl(formelIds, pos + posX), formelIds.Length - (pos + posX));
                        var nr = 0;
                        int.TryParse(formelIds.Substring(pos + posX, forlLen), out nr);
                        // The same offset and length are read from dbf, so dbf must be at least as
                        // long as the formula text or Substring throws. An unparsable slice leaves
                        // d at 0.
                        int.TryParse(dbf.Substring(pos + posX, forlLen), out int d);
                        bool Exist = Fields.Any(x => x.IaId == nr && x.IaIdDbf == d);
                        // A failed parse leaves nr at 0, and such slices are not added. An
                        // id/table pair already present in Fields is also skipped, and new entries
                        // get IaCol 0.
                        if (!Exist && nr > 0)
                        {
                            formel.Add(new FieldModel { IaId = nr, IaIdDbf = d, IaCol = 0 });
                        }
                        // Both texts are cut right after the number just read, so their offsets
                        // stay aligned, and the next marker is searched in the rest.
                        formelIds = formelIds.Substring(pos + posX + forlLen);
                        dbf = dbf.Substring(pos + posX + forlLen);
                        index = formelIds.IndexOfNth('#', 1);
                        index1 = formelIds.IndexOfNth('&', 1);
                        if (index >= 0 && index1 >= 0)
                        {
                            pos = Math.Min(index, index1);
                        }
                        else if (index >= 0)
                        {
                            pos = index;
                        }
                        else
                        {
                            pos = index1;
                        }
                    }
                }
            }
            if (formel != null) { Fields.AddRange(formel); }
        }

        /// <summary>
        /// Im Kommentar-Feld stehen in geschweiften Klammern FLAGS. Das EVAL-Feld enthält ein Ausdruck mit AND und OR Verknüpfungen.
        /// Beispiel: {JAHR, Bereich}; {PMCGD3.PID != SOPIDS.IA2_ID OR PMCGD3.PID != SOPIDS.IA17_ID}
        /// Eine direkte Hinterlegung der Bedingung im Commentarfeld der Spalte wird nicht unterstützt. Die Bedingungen müssen immer im Filterdialog 
        /// hinterlegt werden.
        /// </summary>
        public static void AutomatischeFilterAusFeldern() => Global.InternFilter = new Lazy<Dictionary<int, InternFilterModel>>(() =>
                                                           {
                                                               // This body runs only when Global.InternFilter.Value
                                                               // is first read, so it sees Fields and UserSql as
                                                               // they are at that moment, not as they were at this
                                                               // assignment.
                                                               Dictionary<int, InternFilterModel> internFilters = new Dictionary<int, InternFilterModel>();
                                                               // When a user-written SQL text is present, no
                                                               // internal filters are built and the dictionary
                                                               // stays empty.
                                                               if (string.IsNullOrWhiteSpace(UserSql))
                                                               {
                                                                   int indexIntern = 0;
                                                                   foreach (FieldModel field in Fields)
                                                                   {
                                                                       // Only calculated columns (IaId 1000 or more,
                                                                       // Feldname CALC) whose Expression contains both a
                                                                       // '{' and a '}' become internal filters.
                                                                       if (field.IaId >= 1000 && field.Feldname == "CALC" && ("}".Occurence(field.Expression, false) > 0 && "{".Occurence(field.Expression, false) > 0))
                                                                       {
                                                                           // Keys count 0, 1, 2 in the order the fields are
                                                                           // met, while Index keeps the field's position in
                                                                           // Fields. Example: the first match at Fields
                                                                           // position 5 gets key 0 and Index 5.
                                                                           internFilters.Add(indexIntern, new InternFilterModel { Index = Fields.IndexOf(field), Expression = field.Expression, IaKon = field.IaKon1 });
                                                                           indexIntern++;
                                                                       }
                                                                   }
                                                               }
                                                               return internFilters;
                                                           });

        /// <summary>
        /// Feststellung der Primärtabelle
        /// </summary>
        /// <returns></returns>
        public static DDretBool ReadPrimaryTable()
        {
            // Nothing is resolved when a user SQL text is present; the method then returns null,
            // the same as on success.
            if (string.IsNullOrWhiteSpace(UserSql))
            {
                // The primary table is the Itab entry whose ID equals the header's file id.
                InfoTable info = Itab.Where(x => x.ID == Header.FileId).FirstOrDefault();
                if (info is null)
                {
                    // The message quotes the IaId of the last entry in Fields. ElementAt throws if
                    // Fields is empty.
                    return new DDretBool(false, $"Field-ID {Fields.ElementAt(Fields.Count - 1).IaId} " + dnI18n.Properties.Resources._t1042_in_tabelle_itab_nicht_gefunden + " \r\n " + dnI18n.Properties.Resources._t1043_fehler_bei_lesen_primaertabelle);
                }
                // Stored as a Lazy holding the Dbf name. SelectRightTable compares each field's
                // trimmed Dbf against this value.
                Global.PrimaryTable = new Lazy<string>(() => info != null ? info.Dbf : "");
            }
            // null signals success to the caller; a DDretBool is returned only on the failure
            // path.
            return null;
        }

        /// <summary>
        /// Suche nach den Tabellen, für die Aufbau eines Leftjoin
        /// </summary>
        /// <returns></returns>
        public static DDretBool SelectRightTable()
        {
            // Like ReadPrimaryTable, this does nothing when a user SQL text is present, returns
            // null and leaves Relations as it was.
            if (string.IsNullOrWhiteSpace(UserSql))
            {
                // Relations is rebuilt from this file's ItabRela rows with Ord above 0, in Ord
                // order. Rows with Ord 0 are left to GetFilterFromItabRela as a fixed condition.
                // Switch starts true only for rows whose Chain reads >CHAIN, ignoring case and
                // surrounding blanks.
                Relations = ItabRela.AsEnumerable()
                                    .Where(rela => rela.ID == Header.FileId && rela.Ord > 0)
                                    .OrderBy(rela => rela.Ord)
                                    .Select(rela => new RelationModel
                                    {
                                        Ord = rela.Ord,
                                        Rid = rela.Rid,
                                        Key = rela.Key,
                                        Join = rela.Join,
                                        Chain = rela.Chain,
                                        Switch = rela.Chain.TrimStart().TrimEnd().ToUpper() == ">CHAIN",
                                        Key2 = rela.Key2
                                    }).ToList();

                foreach (var field in Fields)
                {
                    // Only calculated columns (IaId 1000 or more) from a table other than the
                    // primary one need a join.
                    if (field.IaId >= 1000 && field.Dbf.Trim() != Global.PrimaryTable.Value)
                    {
                        bool exist = false;
                        // A hidden field (IaCol below 0) without Nequ text needs no join when a
                        // filter with operator 11 exists for the same id and table, so such fields
                        // are skipped.
                        if (field.IaCol < 0 && string.IsNullOrWhiteSpace(field.Nequ))
                        {
                            if (Filters != null)
                                exist = Filters.Any(filter => filter.IaId == field.IaId && filter.IaIdDbf == field.IaIdDbf && filter.Operator == 11);
                        }

                        if (!exist)
                        {
                            // A field that already belongs to the header file counts as found
                            // without any relation.
                            bool blFound = field.IaIdDbf == Header.FileId;
                            //suche in itab relations, sonst ist die kette von A-B-C verwirrend
                            //Bei gefundenen Datensätzen im Itab wird der Joine-Typ geändert zu INNER JOIN, anstelle LEFT JOIN
                            foreach (var relItab in Relations)
                            {
                                // A direct relation to the field's table is marked Switch, which
                                // the note above describes as turning the join into INNER JOIN.
                                if (relItab.Rid == field.IaIdDbf)
                                {
                                    relItab.Switch = true;
                                    blFound = true;
                                    break;
                                }
                            }
                            if (!blFound)
                            {
                                // This is the second level: a relation of a table that this file
                                // itself joins (tmp1.Rid equals tmp2.ID) and that reaches the
                                // field's table. Of several matches, the one with the lowest
                                // tmp1.Ord is taken.
                                IEnumerable<InfoTableRelation> infoTable = (from tmp2 in ItabRela
                                                                            join tmp1 in ItabRela on tmp2.ID equals tmp1.Rid
                                                                            where tmp1.ID == Header.FileId && tmp2.Rid == field.IaIdDbf && tmp2.Ord > 0
                                                                            orderby tmp1.Ord
                                                                            select tmp2).AsEnumerable();
                                if (infoTable != null && infoTable.Any())
                                {
                                    blFound = true;
                                    // The found relation is appended with Ord 0 and Switch true.
                                    // Because it is added inside the field loop, later fields of
                                    // the same table find it in the direct search above.
                                    Relations.Add(new RelationModel
                                    {
                                        Ord = 0,
                                        Rid = infoTable.FirstOrDefault().Rid,
                                        Key = infoTable.FirstOrDefault().Key,
                                        Key2 = infoTable.FirstOrDefault().Key2,
                                        Join = infoTable.FirstOrDefault().Join,
                                        Chain = "",
                                        Switch = true
                                    });
                                }
                            }

                            if (!blFound)
                            {
                                // The first field whose table cannot be reached stops the scan and
                                // returns the error. Relations marked or added before that point
                                // stay in Relations.
                                return new DDretBool(false, dnI18n.Properties.Resources._t1044_verknuepfung_in_itabrela_nicht_gefunden + "\r\n"
                                                      + $"(ID {field.IaId} : {dnI18n.Properties.Resources._tsg_681} {field.Long.Trim()})" + "\r\n");
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Aufbau des Select-Statments der Abfrage
        /// </summary>
        /// <param name="select"></param>
        private static void GetSelect(ref string select)
        {
            string sggrp = "";
            string defaultValue;
            // Each field appends ', expression AS alias', and the leading comma is removed at the
            // end.
            foreach (FieldModel field in Fields)
            {
                string sql = field.UserSql;
                // exSql marks character fields that carry their own SQL in UserSql; these are
                // handled like memo fields.
                var exSql = (!string.IsNullOrWhiteSpace(sql) && field.IaCalcTyp.Equals('C')) ? true : false;
                if (field.IaCalcTyp.Equals('M') | exSql)
                {
                    // Memo-type fields produce two columns. The first is a 254-character column
                    // under Feldname, holding either the first 254 characters of Name or spaces.
                    // The second is the full Name under a MEMO alias, with Name used without
                    // PublicVar_Eval. Example: IaId 2040, Feldname F1 and Name t.txt, not in
                    // k_PfadListe, give ', space(254) AS F1, t.txt AS MEMO2040'.
                    if (exSql)
                        select += ", substring(" + (field.Name.Trim()) + ", 1, 254) AS " + field.Feldname.Trim();
                    else
                        select += ", space(254) AS " + field.Feldname.Trim();
                    // Fields whose IaId is in k_PfadListe use their Feldname as the MEMO suffix,
                    // and all others use their IaId.
                    select += ", " + (field.Name.Trim()) + " AS MEMO" + (VFPlib.fameh.k_PfadListe.Contains(field.IaId) ? field.Feldname.Trim() : field.IaId.ToString());
                }
                else
                {
                    // All other fields enter the SELECT only when IaCol is 0 or more.
                    if (field.IaCol >= 0)
                    {
                        defaultValue = "";
                        //Vorsichtsmaßnahme, wenn leere Felder fehlen, dann auf Null setzen, wegen Berecchnung
                        switch (field.IaCalcTyp)
                        {
                            case 'N':
                                // Null numbers fall back to 0, and null text or dates to
                                // '', so later calculations do not see NULL.
                                defaultValue = $"isnull({PublicVar_Eval(field.Name.Trim())}, 0)";
                                break;
                            case 'C':
                            case 'D':
                            case 'M':
                                defaultValue = "isnull(" + PublicVar_Eval(field.Name.Trim()) + ", '')";
                                break;
                        }
                        // Calc types other than N, C, D and M get no isnull wrapper but still pass
                        // through PublicVar_Eval.
                        if (string.IsNullOrWhiteSpace(defaultValue))
                        {
                            defaultValue = PublicVar_Eval(field.Name.Trim());
                        }
                        select += ", " + defaultValue + " AS " + field.Feldname;
                    }
                }
                if (field.IaCol > 0 && field.IaId >= 1000)
                {
                    if (field.IaKon1.Trim() == field.Long.Trim())
                    {
                        sggrp += ", " + field.IaKon1.Trim();
                    }
                    else
                    {
                        sggrp += ", " + field.Long.Trim() + " als " + field.IaKon1.Trim();
                    }
                }
            }
            // Example: starting from an empty select, ', a AS X, b AS Y' becomes ' a AS X, b AS
            // Y'. A caller-supplied select that already starts with a comma loses that comma too.
            if (select.StartsWith(","))
                select = select.Substring(1);
        }

        /// <summary>
        /// Aufbau des Where-Statments ddablview
        /// </summary>
        /// <param name="where"></param>
        private static void GetFilterFromItabRela(ref string where)
        {
            // This file's ItabRela rows with Ord 0 are not joins but a fixed condition. Only the
            // first such row is used, with Key and Key2 concatenated without a separator.
            IEnumerable<RelationModel> infoRela = ItabRela.AsEnumerable()
                                              .Where(rela => rela.ID == Header.FileId && rela.Ord == 0)
                                              .Select(rela => new RelationModel
                                              {
                                                  Key = rela.Key,
                                                  Key2 = rela.Key2
                                              }).ToList();
            if (infoRela != null && infoRela.Any())
            {
                where += " AND " + infoRela.First().Key.Trim() + infoRela.First().Key2.Trim();
            }
            // Every fragment is expected to begin with AND: after TrimStart, Substring(3) drops
            // those three letters. Example: ' AND a = 1 AND b = 2' becomes 'WHERE  a = 1 AND b =
            // 2'. An empty where stays empty, so no WHERE keyword is written.
            if (!string.IsNullOrWhiteSpace(where))
            {
                where = "WHERE " + where.TrimStart().Substring(3);
            }
        }

        /// <summary>
        /// Setzen der Filter für die Felder für die DataRow.Filter
        /// </summary>
        /// <param name="grupFilter"></param>
        private static void SetGroupDataRowFilter(ref List<string> grupFilter)
        {
            // When Filters is null, the list passed in is left untouched; otherwise it is replaced
            // by a new list.
            if (Filters != null)
            {
                grupFilter = new List<string>();
                string filterSql = "";
                foreach (FilterModel filter in Filters)
                {
                    foreach (FieldModel field in Fields)
                    {
                        // Only group filters (FilterGr) with text are used. Or filters are
                        // gathered into one bracketed OR group, and the rest become separate
                        // entries.
                        if (!string.IsNullOrWhiteSpace(filter.Filter) && filter.FilterGr)
                        {
                            if (filter.Or)
                            {
                                filterSql += " OR " + filter.Filter;
                            }
                            else
                            {
                                grupFilter.Add(filter.Filter);
                            }
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(filterSql))
                {
                    // Substring(4) removes the leading ' OR ' in front of the first alternative.
                    grupFilter.Add(" (" + filterSql.Substring(4) + ")");
                }
            }
        }

        /// <summary>
        /// Setzen der Filter für die Felder für die DataRow.Filter
        /// </summary>
        /// <param name="formelFilter"></param>
        private static void SetFormelDataRowFilter(ref List<string> formelFilter)
        {
            // This follows the same scheme as SetGroupDataRowFilter, but for filters without
            // FilterGr. When Filters is null or empty, the list passed in stays as it is.
            if (Filters != null && Filters.Any())
            {
                formelFilter = new List<string>();
                var filterSql = "";
                foreach (FilterModel filter in Filters)
                {
                    if (!string.IsNullOrWhiteSpace(filter.Filter) && !filter.FilterGr)
                    {
                        // Example: filters A (Or), B (Or) and C give the entries 'C' and ' (A OR
                        // B)'. The OR group is always added last.
                        if (filter.Or)
                        {
                            filterSql += " OR " + filter.Filter;
                        }
                        else
                        {
                            formelFilter.Add(filter.Filter);
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(filterSql))
                {
                    filterSql = " (" + filterSql.Substring(4) + ")";
                    formelFilter.Add(filterSql);
                }
            }
        }

        /// <summary>
        /// Prüft, ob die Formel eine Rechenoperation enthält
        /// </summary>
        /// <param name="formel1"></param>
        /// <returns></returns>
        private static bool HasMathOperation(string formel1) => new List<string> { "+", "-", "*", "/" }.Any(x => formel1.Contains(x));

        /// <summary>
        /// Setzt PublicVar_EVAL z.B.
        /// AND IsNull(paxx.CountryCode,'') = MAND.VONIS  nach
        /// AND IsNull(paxx.CountryCode,'') = 'DE'
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string PublicVar_Eval(string text)
        {
            //check the text for key values.
            // e.g. expression is AND IsNull(paxx.CountryCode,'') = MAND.VONIS -
            // -- ist for an expressions from a user field that has sub destriction with ~[ x ]. x = for an execution of PublicVar_EVAL
            // -executed are from view_... since SQL 2005 forbit in VIEWs of usage dynamic sub queries
            if (text.Contains("~["))
            {
                // Only the first ~[ ... ] pair is resolved: the markers are dropped and the inner
                // text is kept between spaces. Example: 'A ~[x] B' becomes 'A  x  B'.
                int pos = text.IndexOfNth("~[", 1, true);
                int pos1 = text.IndexOfNth("]", 1 + ("~[".Equals("]") ? 1 : 0), true);
                string res = text.Substring(0, pos);
                string res1 = text.Substring(pos1 + 1);
                // A missing closing bracket, or one that comes before ~[, yields an empty result
                // rather than a half-edited text.
                if (pos > pos1 || pos == -1 && pos1 == -1)
                {
                    return "";
                }
                int subCondition = pos + "~[".Length;
                int len = pos1 - subCondition;
                string text1 = text.Substring(subCondition, len);
                text = res + " " + text1 + " " + res1;
            }
            // The lowercase tokens _ve(319) and _ve(1) are replaced before the text is
            // upper-cased, because Replace is case-sensitive. The values they insert are then
            // upper-cased along with the rest.
            text = new StringBuilder(text).Replace("_ve(319)", SqlFuncString.CharExp(ExeStart.DDve._ve319WaehrungInfoSystem, false) ?? "").ToString();
            text = new StringBuilder(text).Replace("_ve(1)", (ExeStart.DDve._ve001Standardsprache).ToString()).ToString();
            int DB2kndanzid = 0;
            // VKPREISEANPIDMAND becomes aapid minus 1 from the first row of the sales price table,
            // or 0 when that table is null.
            if (Global.VerkaufsPreise.Value?.Rows[0] is DataRow dRow)
            {
                DB2kndanzid = dRow.Field<int>("aapid") - 1;
            }
            // From here on the whole text is upper case, string literals included, so 'de' becomes
            // 'DE'. The remaining tokens are searched in upper case, which means _VE(334) matches
            // whatever case it had in the input. Values inserted afterwards, such as the date,
            // keep their own case.
            text = new StringBuilder(text.ToUpper()).Replace("VKPREISEANPIDMAND", DB2kndanzid.ToString()).ToString();
            //relative Datum
            text = new StringBuilder(text).Replace("DDDDDDDD", SqlFuncString.CharExp(DateTime.Now.Date, false) ?? "").ToString();
            //Mandant
            text = new StringBuilder(text).Replace("MMMMMMMMMM", $"{ExeStart.DDman.nAktiverMandant}").ToString();
            //Alle Mandanten Bearbeiter
            text = new StringBuilder(text).Replace("_VE(334)", $"{(ExeStart.DDve._ve334AlleMandantenBearbeiter ? 0 : ExeStart.DDman.nAktiverMandant)}").ToString();
            //umschalter für US-Dollar Dezimalstellen(4) für VK-Preise bei vk_daten_holen_lis
            if (Global.VkDez.Value == 4 && "DBO.M_VK_PREISE".Occurence(text, false) > 0)
            {
                // The text is upper case here, so the upper-case name is searched and replaced.
                text = new StringBuilder(text).Replace("DBO.M_VK_PREISE", "dbo.m_VK_4Dez_Preise").ToString();
            }
            return text;
        }

        /// <summary>
        /// Gibt das entsprechende Description-Langfeldtext aus dem Table_itab wieder
        /// </summary>
        /// <param name="itabRow"></param>
        /// <returns></returns>
        private static string Get_FeldDescript(InfoTable itabRow)
        {
            //Wenn INGES(Start Router) wird die Arbeitsplatzbezeichnung auf '' gesetzt, bei Materialpositionen zeigt die Arbeitsplatzbezeichnung Werkstoff:
            //20587699  ItaM IA1_ARBE    Arbeitsplatz                       439    439    A   pid+'-'+arkz
            //20587710  ItaM IA1_ARBE    Werkstoff:                       0.000  0.000    A  
            if (Itab.IndexOf(itabRow) == Itab.Count() - 1)
            {
                // The last row of Itab, as located through IndexOf, always gets an empty
                // description, and so does a row with blank Long text.
                return "";
            }
            else if (string.IsNullOrWhiteSpace(itabRow.Long))
            {
                return "";
            }
            // The modes KstBestände and KstBuchung show the Lang text, and all others show Long.
            // Lang is returned even when blank, since only Long is checked above.
            if (Mode.Equals(Modus.KstBestände) || Mode.Equals(Modus.KstBuchung))
            {
                return itabRow.Lang.Trim();
            }
            else
            {
                return itabRow.Long.Trim();
            }
        }

        /// <summary>
        /// Anzahl der Stellen z.B. #2046#
        /// </summary>
        /// <param name="formelIds"> z.B. kgr_abzug(#1.013#)</param>
        /// <param name="posA"></param>
        /// <returns></returns>
        private static int StellenAnzahl(string formelIds, int posA)
        {
            // Returns only 4 or 6. intLen becomes the index of the current digit character in the
            // cut text, and the scan stops at the first non-digit after a
            // digit has been seen.
            formelIds = formelIds.Substring(posA);
            // Example: in '12345)' the last digit sits at index 4, giving 4, and in '123456)' it
            // sits at index 5, giving 6. A digit at index 0 leaves intLen at 0, so a non-digit
            // right after it does not stop the scan.
            int intLen = 0;
            for (int j = 0; j < formelIds.Length; j++)
            {
                char item = formelIds[j];
                if (char.IsNumber(item))
                {
                    intLen = j;
                }
                else
                {
                    if (intLen != 0)
                    {
                        break;
                    }
                }
            }
            // Any end index up to 4, including no digit at all, maps to 4 characters; anything
            // higher maps to 6.
            if (intLen > 4)
            {
                intLen = 6;
            }
            else
            {
                intLen = 4;
            }
            return intLen;
        }

        /// <summary>
        /// Wertet den Ausdruck für die übergebene Zeile aus
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="oRow"></param>
        /// <param name="colType"></param>
        /// <returns></returns>
        private static object ReadExpression(string expression, DataRow oRow, Type colType)
        {
            // An empty expression, or one that matches none of the forms below, falls through to
            // Convert.ChangeType(null, colType). That call yields null for reference types and
            // throws InvalidCastException for value types.
            if (!string.IsNullOrWhiteSpace(expression))
            {
                // Only the upper-case token _VE(319) is replaced here, and with the raw currency
                // value, whereas PublicVar_Eval inserts it through CharExp.
                expression = new StringBuilder(expression).Replace("_VE(319)", ExeStart.DDve._ve319WaehrungInfoSystem).ToString();
                if (expression.StartsWith("THISFORM"))
                {
                    // This handles two THISFORM calls joined by one operator, which must be the
                    // single character right before the second THISFORM. Example:
                    // 'THISFORM.BETRAG_UMRECHNEN(a)+THISFORM.BETRAG_UMRECHNEN(b)' adds both
                    // converted amounts.
                    int secondInstanceThisForm = expression.IndexOfNth("THISFORM", 2, true);
                    if (secondInstanceThisForm > 1)
                    {
                        int pos = secondInstanceThisForm;
                        // Using pos - 1 keeps the operator character out of the left part.
                        decimal left = EvaluatStringAsBetragMitKursUmrechnen(expression.Substring(0, pos - 1), oRow);
                        decimal rigth = EvaluatStringAsBetragMitKursUmrechnen(expression.Substring(pos, expression.Length - pos), oRow);
                        string del = expression.Substring(pos - 1, 1);
                        if (del.Contains("+"))
                        {
                            return left + rigth;
                        }
                        else if (del.Contains("*"))
                        {
                            return left * rigth;
                        }
                        else if (del.Contains("-"))
                        {
                            return left - rigth;
                        }
                        else if (del.Contains("/"))
                        {
                            // A zero right-hand amount makes the decimal division throw
                            // DivideByZeroException.
                            return left / rigth;
                        }
                        // An operator other than + * - / gives 0.
                        return 0.00m;
                    }

                    // With a single THISFORM call, the dot-separated parts decide. A
                    // BETRAG_UMRECHNEN part converts the whole expression, and GET_EANCODE and
                    // NC_CODE_PZ parts are passed over. Without a match, the method falls through
                    // to the null conversion at the end.
                    string[] deletedval = expression.Split('.');
                    foreach (var item in deletedval)
                    {
                        if (item.StartsWith("BETRAG_UMRECHNEN"))
                        {

                            return EvaluatStringAsBetragMitKursUmrechnen(expression, oRow);
                        }
                        else if (item.StartsWith("GET_EANCODE"))
                        {
                            continue;
                        }
                        else if (item.StartsWith("NC_CODE_PZ"))
                        {
                            continue;
                        }
                    }
                }
                else if (expression.StartsWith("ROUND"))
                {
                    // exp is the text between the first '(' and the last character, so the
                    // expression must end with ')'. Example: 'ROUND(A.X*B.Y,2)' gives 'A.X*B.Y,2'.
                    int posAnfKla = expression.IndexOf("(") + 1;
                    string exp = expression.Substring(posAnfKla, (expression.Length - posAnfKla) - 1);

                    if (exp.StartsWith("THISFORM"))
                    {
                        int posEndeKla = expression.IndexOf(")");
                        string betragUmrechnen = expression.Extract("(", expression[posEndeKla + 1].ToString(), 1, true);
                        string val = EvaluatStringAsBetragMitKursUmrechnen(betragUmrechnen, oRow).ToString();
                        // The amount call is first swapped for '&'. Commas then become the '|'
                        // separator that GetRound splits on, and only after that is the value
                        // inserted. This keeps a comma inside the call, or in the value's text,
                        // from being taken as the separator.
                        exp = exp.Replace(betragUmrechnen, "&").Replace(",", "|").Replace("&", val);
                        return GetRound(exp, oRow);
                    }
                    else if (exp.StartsWith("("))
                    {
                        // This handles a bracketed first argument: dbt_haben_1 runs up to the last
                        // ')' in exp, and befHalty is its inner text. Only an inner text that
                        // starts with THISFORM and holds a second THISFORM is computed; any other
                        // bracket evaluates as 0.
                        string dbt_haben_1 = exp.Substring(0, exp.LastIndexOf(")") + 1);
                        string befHalty = dbt_haben_1.Substring(1, exp.LastIndexOf(")") - 1);
                        decimal befHalt = 0.00m;
                        if (befHalty.StartsWith("THISFORM"))
                        {
                            int secondInstanceThisForm = befHalty.IndexOfNth("THISFORM", 2, true);
                            if (secondInstanceThisForm > 1)
                            {
                                int pos = secondInstanceThisForm;
                                decimal left = EvaluatStringAsBetragMitKursUmrechnen(befHalty.Substring(0, pos - 1), oRow);
                                decimal rigth = EvaluatStringAsBetragMitKursUmrechnen(befHalty.Substring(pos, (befHalty.Length - pos)), oRow);
                                string del = befHalty.Substring(pos - 1, 1);
                                if (del.Contains("+"))
                                {
                                    befHalt = left + rigth;
                                }
                                else if (del.Contains("*"))
                                {
                                    befHalt = left * rigth;
                                }
                                else if (del.Contains("-"))
                                {
                                    befHalt = left - rigth;
                                }
                                else if (del.Contains("/"))
                                {
                                    befHalt = left / rigth;
                                }
                            }

                        }
                        // The same '&' placeholder order as above keeps the computed value's text
                        // out of the comma swap.
                        exp = exp.Replace(dbt_haben_1, "&").Replace(",", "|").Replace("&", befHalt.ToString());
                        return GetRound(exp, oRow);
                    }
                    else
                    {
                        // In the plain case, 'A.X*B.Y,2' becomes 'A.X*B.Y|2' for GetRound.
                        exp = exp.Replace(",", "|");
                        return GetRound(exp, oRow);
                    }
                }
                else if (expression.StartsWith("BELBEZ"))
                {
                    //Hier der Custom-Part dneDataSupport der bei eval-Result BELBEZ(int.belnr, int.bart, love_i("k3t4p4"),'N') den entsprechenden Belegnamen zurückgibt
                    //Anmerkung System DataRowView kann nicht mit konvertiert werden
                    int posAnf = expression.IndexOf("(") + 1;
                    // The parameters are the text between the first '(' and the last ')', split on
                    // every comma. A comma inside a nested call therefore also starts a new
                    // parameter.
                    int range = expression.LastIndexOf(")") - posAnf;

                    string betragsFormel = expression.Substring(posAnf, range);
                    var listOfParameters = betragsFormel.Split(',');
                    string key = "", bart = "", singverbruch = " ", STZ = "";
                    for (int i = 0; i < listOfParameters.Length; i++)
                    {
                        if (i == 0)
                        {
                            // The first parameter is the key with all single quotes removed, and
                            // the second is a column name whose string value in oRow becomes bart.
                            // The third and fourth are passed on untrimmed, and the third defaults
                            // to a single space when absent.
                            key = listOfParameters[i];
                            key = key.Replace("'", string.Empty).Trim();
                        }
                        else if (i == 1)
                        {
                            bart = listOfParameters[i].Trim();
                            bart = oRow.Field<string>(bart);
                        }
                        else if (i == 2)
                        {
                            singverbruch = listOfParameters[i];
                        }
                        else if (i == 3)
                        {
                            STZ = listOfParameters[i];
                        }
                    }
                    // Only the BelegName of the BelBez result is returned.
                    return bfBelKalk.BelBez(key, bart, singverbruch, STZ).BelegName;
                }
                else if (oRow.Table.Columns.Contains(expression))
                {
                    // An expression that names a column of the row's table returns the cell as
                    // stored, DBNull included.
                    return oRow[expression];
                }
            }
            return Convert.ChangeType(null, colType);
        }

        /// <summary>
        /// Ermittelt den Rundungswert
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        private static decimal GetRound(string parameters, DataRow oRow)
        {
            // Part 0 of the '|'-separated text is the value expression, and part 1 is the number
            // of decimals. Further parts are ignored, and a missing part 1 rounds to 0 decimals.
            string[] spliterKomma = parameters.Split('|');
            string[] spliterAusrechnen;
            decimal inRound = 0;
            int roundDec = 0;
            foreach (string item in spliterKomma)
            {
                switch (Array.IndexOf(spliterKomma, item))
                {
                    case 0:
                        // The part is cut at every operator, but one operator rules all operands:
                        // the first of + * - / found in the part, checked in that order. Example:
                        // 'A*B+C' contains '+', so A, B and C are all added.
                        spliterAusrechnen = item.Split(new[] { "-", "+", "/", "*" }, StringSplitOptions.None);
                        foreach (var it in spliterAusrechnen)
                        {
                            if (!string.IsNullOrEmpty(it))
                            {
                                if (item.Contains("+"))
                                {
                                    inRound += GetValueFromString<decimal>(it, oRow);
                                }
                                else if (item.Contains("*"))
                                {
                                    // inRound starts at 0, so the first factor or dividend seeds
                                    // the value instead of multiplying or dividing 0.
                                    inRound = inRound > 0m ? inRound * GetValueFromString<decimal>(it, oRow) : GetValueFromString<decimal>(it, oRow);
                                }
                                else if (item.Contains("-"))
                                {
                                    // The first element seeds the value by reference identity with
                                    // spliterAusrechnen[0]. Example: '-5' splits into '' and '5'.
                                    // The empty first element is skipped, and 5 is not element 0,
                                    // so the result is 0 - 5 = -5.
                                    inRound = object.ReferenceEquals(it, spliterAusrechnen[0]) ? GetValueFromString<decimal>(it, oRow) : inRound - GetValueFromString<decimal>(it, oRow);
                                }
                                else if (item.Contains("/"))
                                {
                                    inRound = inRound > 0m ? inRound / GetValueFromString<decimal>(it, oRow) : GetValueFromString<decimal>(it, oRow);
                                }
                                else
                                {
                                    inRound = GetValueFromString<decimal>(it, oRow);
                                }
                            }
                        }
                        break;
                    case 1:
                        roundDec = GetValueFromString<int>(item, oRow);
                        break;
                    default:
                        break;
                }
            }
            // AwayFromZero rounds 2.345 at 2 decimals to 2.35, not the banker's 2.34. Math.Round
            // throws for a decimal count below 0 or above 28.
            return Math.Round(inRound, roundDec, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// THISFORM.BETRAG_UMRECHNEN(SOPIDS.IA20_CURR, MAND.IWAEH,para.SOPID_VO_PA2, CTOD( IOA2.DDAT2), SOPIDS .IA6_AMNT  * EXCH_RATE( SOPIDS.IA20_CURR, MAND.IWAEH, para.SOPID_VO_PA2, CTOD( IOA.DDAT))).""
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="oRow"></param>
        /// <returns></returns>
        private static decimal EvaluatStringAsBetragMitKursUmrechnen(string expression, DataRow oRow)
        {
            // Parameters that are not present keep these defaults: 0 for numbers, empty strings,
            // and DateTime's default value.
            int dez = 0;
            decimal befHalt = 0.00m;
            decimal KwPlus = 0.00m;
            decimal KwMinus = 0.00m;
            string BIS_IDsWG = "";
            string cps_pidWG = "";
            DateTime datWG = new DateTime();
            // The text between the first "(" and the last ")" is used, so nested brackets stay
            // inside the argument list.
            int posAnfKla = expression.IndexOf("(") + 1;
            // Math.Max prevents a negative length when no ')' follows; in that case the parameter
            // text is empty.
            string extractBelegNr = expression.Substring(posAnfKla, Math.Max(expression.LastIndexOf(")") - posAnfKla, 0));
            // Splitting on every comma also splits nested calls such as the EXCH_RATE(...) in the
            // summary's example, so the positions count raw comma-separated pieces.
            var listOfParameters = extractBelegNr.Split(',');
            foreach (var itemRuth in listOfParameters)
            {
                // Positions are: 0 the amount expression (same single-operator rule as GetRound),
                // 1 and 2 the two identifiers as strings, 3 the date, 4 and 5 the plus and minus
                // values, and 6 the decimals. Pieces after the seventh are ignored.
                switch (Array.IndexOf(listOfParameters, itemRuth))
                {
                    case 0:
                        string[] formel = itemRuth.Split(new[] { "-", "+", "/", "*" }, StringSplitOptions.None);
                        foreach (var item in formel)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                if (itemRuth.Contains("+"))
                                {
                                    befHalt += GetValueFromString<decimal>(item, oRow);
                                }
                                else if (itemRuth.Contains("*"))
                                {
                                    befHalt = befHalt > 0m ? befHalt * GetValueFromString<decimal>(item, oRow) : GetValueFromString<decimal>(item, oRow);
                                }
                                else if (itemRuth.Contains("-"))
                                {
                                    befHalt = object.ReferenceEquals(item, formel[0]) ? GetValueFromString<decimal>(item, oRow) : befHalt - GetValueFromString<decimal>(item, oRow);
                                }
                                else if (itemRuth.Contains("/"))
                                {
                                    befHalt = befHalt > 0m ? befHalt / GetValueFromString<decimal>(item, oRow) : GetValueFromString<decimal>(item, oRow);
                                }
                                else
                                {
                                    befHalt = GetValueFromString<decimal>(item, oRow);
                                }
                            }
                        }
                        break;
                    case 1:
                        BIS_IDsWG = GetValueFromString<string>(itemRuth, oRow);
                        break;
                    case 2:
                        cps_pidWG = GetValueFromString<string>(itemRuth, oRow);
                        break;
                    case 3:
                        datWG = GetValueFromString<DateTime>(itemRuth, oRow);
                        break;
                    case 4:
                        KwPlus = GetValueFromString<decimal>(itemRuth, oRow);
                        break;
                    case 5:
                        KwMinus = GetValueFromString<decimal>(itemRuth, oRow);
                        break;
                    case 6:
                        dez = GetValueFromString<int>(itemRuth, oRow);
                        break;
                    default:
                        break;
                }
            }
            // The gathered values go to Bf.BetragMitKursUmrechnen in parameter order, and its
            // result is returned unchanged.
            return Bf.BetragMitKursUmrechnen(befHalt, BIS_IDsWG, cps_pidWG, datWG, KwPlus, KwMinus, dez);
        }
    }
}
