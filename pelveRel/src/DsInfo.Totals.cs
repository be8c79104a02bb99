/*
 * Builds filter SQL from an external value list and adds subtotal and grand-total rows to an
 * evaluation result table, for the static class DsInfo. Get_join_externe_liste reads an xls, txt
 * or xml file into a DataTable, picks a column type from the field type code, and then takes one
 * of two paths. On the dotNet path it fills the shared InfoFi table and returns an IN or NOT IN
 * clause. Otherwise it leaves a temp-table script in InsertSelect and returns a JOIN or NOT EXISTS
 * fragment. InsertValues writes each value for both paths. Get_Summen uses the static Summen and
 * GesSummen lists and the control columns _gw_ctrl, _rc_ctrl, _gr_nr and _gr_zz, so those lists
 * must be set before it is called.
 */
using pelveRel.Linq;
using fenvoBex.Models;
using garraTro.Models.Mention;
using dnI18n.Properties;
using zaldeTra.Models;
using zaldeTra.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using VFPToolkit;

namespace pelveRel
{
    internal static partial class DsInfo
    {
        #region static

        /// <summary>
        /// Resolves element either as a column name of oRow or as a literal to parse into T, and a
        /// matching column name always wins over parsing. For example, with T int and no column
        /// named "42", the result is 42. Unparsable text leaves the initial value. Only int,
        /// decimal, DateTime, DateTime?, bool and string have a branch; any other T keeps
        /// default(T).
        /// </summary>
        private static T GetValueFromString<T>(string element, DataRow oRow)
        {
            // Starts as boxed default(T), so a failed parse returns 0, 0m, DateTime.MinValue or
            // false, and null for string and DateTime?.
            object val = default(T);

            if (typeof(T) == typeof(int))
            {
                if (oRow.Table.Columns.Contains(element))
                {
                    // Field<T> with a non-nullable T throws InvalidCastException when the cell
                    // holds DBNull.
                    val = oRow.Field<T>(element);
                }
                else
                {
                    if (Int32.TryParse(element, out int iRes))
                        val = iRes;
                }
            }
            else if (typeof(T) == typeof(decimal))
            {
                if (oRow.Table.Columns.Contains(element))
                {
                    val = oRow.Field<T>(element);
                }
                else
                {
                    if (Decimal.TryParse(element, out decimal dRes))
                        val = dRes;
                }
            }
            else if (typeof(T) == typeof(DateTime))
            {
                if (oRow.Table.Columns.Contains(element))
                {
                    val = oRow.Field<T>(element);
                }
                else
                {
                    if (DateTime.TryParse(element, out DateTime dRes))
                        val = dRes;
                }
            }
            else if (typeof(T) == typeof(DateTime?))
            {
                // DateTime? has its own branch because Field<DateTime?> turns DBNull into null
                // instead of throwing.
                DateTime? dRes = null;
                if (oRow.Table.Columns.Contains(element))
                {
                    if (!oRow.Field<DateTime?>(element).HasValue)
                        dRes = null;
                    else
                        dRes = oRow.Field<DateTime?>(element);
                }
                else
                {
                    if (DateTime.TryParse(element, out DateTime dRes2))
                        dRes = dRes2;
                }
                val = dRes;
            }
            else if (typeof(T) == typeof(bool))
            {
                if (oRow.Table.Columns.Contains(element))
                {
                    val = oRow.Field<T>(element);
                }
                else
                {
                    if (Boolean.TryParse(element, out bool bRes))
                        val = bRes;
                }
            }
            else if (typeof(T) == typeof(string))
            {
                if (oRow.Table.Columns.Contains(element))
                {
                    // Returns the cell at once, so a DBNull cell gives null.
                    return oRow.Field<T>(element);
                }
                else
                {
                    // Text that is not a column name is returned unchanged as the literal value.
                    val = element;
                }
            }

            // A null val (an empty DateTime? or a null string) gives default. Otherwise the boxed
            // value is converted to its own runtime type and cast to T.
            return val == null ? default : (T)Convert.ChangeType(val, val.GetType());
        }

        #endregion static

        /// <summary>
        /// These static properties are shared by every caller in the process, so one evaluation's
        /// settings and results stay in place until they are overwritten.
        /// </summary>
        public static fenvoBex.Models.EvaluationDataModel.Modus Mode { get; set; }
        public static List<EvaluationDataModel.FieldModel> Fields { get; set; }
        public static List<EvaluationDataModel.RelationModel> Relations { get; set; }
        public static List<EvaluationDataModel.FilterModel> Filters { get; set; }
        public static List<EvaluationDataModel.SummeModel> Summen { get; set; }
        public static List<EvaluationDataModel.GesammtSummeModel> GesSummen { get; set; }
        public static List<InfoTable> Itab { get; set; }
        public static List<InfoTableRelation> ItabRela { get; set; }
        /// <summary>
        /// Filled on the dotNet path of Get_join_externe_liste with one column, qxxx. It is
        /// replaced on every call whose file is read, and InsertValues writes into it.
        /// </summary>
        public static DataTable InfoFi { get; set; }
        public static InfoModulAuswertung Header { get; set; }
        public static IEnumerable<InfoModulAuswertungsDetail> Details { get; set; }
        private static bool FirstEquId { get; set; }
        private static bool NextEquId { get; set; }
        private static bool LastEquId { get; set; }
        /// <summary>
        /// Holds the #tmpInfoFi script from the SQL path and is emptied by the dotNet path. It is
        /// left untouched when no file can be read.
        /// </summary>
        public static string InsertSelect { get; set; }
        public static string UserSql { get; set; }

        /// <summary>
        /// Returns "" whenever the file is missing, has an unlisted or unsupported extension, or
        /// yields no rows. oper is compared only against NOT_IN, so any other value means an
        /// inclusion filter. typ is a one-letter field type code, and len and dec give its size.
        /// </summary>
        internal static string Get_join_externe_liste(int oper, string datei, string feldname,
                                                      string typ, int len, int dec, bool dotNet,
                                                      out string message)
        {
            var r = "";
            message = "";
            bool not_in = oper == (int)EvaluationDataModel.OperEnum.NOT_IN;

            if (!string.IsNullOrWhiteSpace(datei))
            {
                // Checks the last three characters, lowercased and followed by ";", against the
                // list, so "list.XLS" passes as "xls;". A datei shorter than three characters
                // makes Substring throw ArgumentOutOfRangeException.
                if (!"xls;dbf;txt;mdb;xml;".Contains(datei.Substring(datei.Length - 3).ToLower() + ";"))
                {
                    if (DsInfo.Mode != EvaluationDataModel.Modus.Online)
                    {
                        message = "";
                    }

                    // Clearing datei makes every later step skip, so r stays "".
                    datei = "";
                }
            }

            if (!string.IsNullOrWhiteSpace(datei) && (!File.Exists(datei)))
            {
                // The missing-file message is set only when Mode is not Online. In Online mode the
                // call fails silently with "".
                if (DsInfo.Mode != EvaluationDataModel.Modus.Online)
                {
                    message = Resources._t0503_datei_nicht_vorhanden + "(" + datei.TrimAll() + ")";
                }

                datei = "";
            }

            string sqlWhere = "";
            string strJoin = "";
            string typ1 = "";
            if (!string.IsNullOrWhiteSpace(datei))
            {
                // For "dbf" and "mdb" dt stays null, so no fragment is built and InsertSelect is
                // not changed.
                string dateiExt = Path.GetExtension(datei).TrimStart('.');
                DataTable dt = null;
                switch (dateiExt.ToLower())
                {
                    case "dbf":

                        break;

                    case "xls":
                        dt = ExcelService.GetDataTableFromExcelFile(datei);
                        break;

                    case "txt":
                        // A txt file is read as comma-separated text.
                        dt = CSVService.GetDataTableFromCSVFile(datei, ',');
                        break;

                    case "xml":
                        dt = XmlService.GetDataTableFromXmlFile(datei);
                        break;

                    case "mdb":
                        break;
                }

                if (dt != null)
                {
                    // May replace dt with a one-column table; see Get_join_externe_pruefen.
                    Get_join_externe_pruefen(ref dt);

                    Type otype = null;

                    string sqlTmpFiTablSetup = "";
                    // Maps the type code to a SQL column type and a .NET type. With "N", len 10
                    // and dec 2 the result is Decimal(10, 2) and decimal; with dec 0 it is INT and
                    // int. "Y" never matches the I/N test, so it is always Decimal(len, dec). "L"
                    // is stored as INT but read as bool.
                    switch (typ)
                    {
                        case "N":
                        case "Y":
                            string dt1 = (typ is "I" || typ is "N") && dec == 0 ? "INT" : $"Decimal({len}, {dec})";
                            sqlTmpFiTablSetup = dt1;
                            otype = (typ is "I" || typ is "N") && dec == 0 ? typeof(int) : typeof(decimal);
                            break;

                        case "I":
                            sqlTmpFiTablSetup = (typ is "I" || typ is "N") && dec == 0 ? "INT" : $"Decimal({len}, {dec})";
                            otype = (typ is "I" || typ is "N") && dec == 0 ? typeof(int) : typeof(decimal);
                            break;

                        case "T":
                        case "D":
                            sqlTmpFiTablSetup = "datetime";
                            otype = typeof(DateTime);
                            break;

                        case "L":
                            sqlTmpFiTablSetup = "INT";
                            otype = typeof(bool);
                            break;

                        default: // "C", "M"
                            // Character types become varchar(len), and "M" becomes varchar(200).
                            // The collate clause makes the temp column use the database collation,
                            // so comparisons against fields of the main database work.
                            sqlTmpFiTablSetup = "varchar(" + (typ is "M" ? "200" : len.ToString()) + ")";
                            otype = typeof(string);
                            typ1 = "collate database_default";
                            break;
                    }

                    if (dotNet)
                    {
                        if (otype != null)
                        {
                            // A new InfoFi is created on each call, so earlier list values are
                            // discarded.
                            InfoFi = new DataTable();
                            InfoFi.Columns.Add(new DataColumn() { ColumnName = "qxxx", DataType = otype });
                        }
                    }
                    else
                    {
                        // Drops any existing #tmpInfoFi and then recreates it, so the script can
                        // run more than once on a connection. With "C" and len 20 the column is
                        // (qxxx varchar(20) collate database_default).
                        sqlWhere = "\r\n " +
                           "if object_id('tempdb..#tmpInfoFi') IS NOT NULL drop table #tmpInfoFi\r\n " +
                           "CREATE TABLE #tmpInfoFi\r\n (qxxx " + sqlTmpFiTablSetup + (!string.IsNullOrWhiteSpace(typ1) ? (" " + typ1) : "") + ")";
                    }

                    bool is_like = false;
                    List<object> inlist = new List<object>();
                    // Walks every column and then every row, so all values of a multi-column file
                    // go into the single qxxx list.
                    foreach (DataColumn column in dt.Columns)
                    {
                        foreach (DataRow dRow in dt.AsEnumerable())
                        {
                            if (otype == typeof(string))
                            {
                                string val = dRow.Field<string>(column.ColumnName) ?? "";
                                // Strings are cut to len characters so they fit the varchar
                                // column.
                                val = VFPToolkit.Strings.Left(val, len);
                                // A value holding * is rewritten for LIKE matching, and a trailing
                                // % is added unless it begins with %.
                                if (val.Contains("*"))
                                {
                                    val = val.FindAndReplaceChars("*", "%");
                                    if (!val.StartsWith("%"))
                                        val += "%";
                                }

                                // Set for every string value, so a string-typed list with at least
                                // one row always compares with like rather than =.
                                is_like = true;
                                InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                            }
                            else if (otype == typeof(int))
                            {
                                int val = dRow.GetInt(column.ColumnName);
                                InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                            }
                            else if (otype == typeof(decimal))
                            {
                                decimal val = dRow.GetDec(column.ColumnName);
                                InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                            }
                            else if (otype == typeof(DateTime))
                            {
                                DateTime? val = dRow.GetDateTime(column.ColumnName);
                                InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                            }
                            else if (otype == typeof(bool))
                            {
                                bool val = dRow.GetBool(column.ColumnName);
                                InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                            }
                            else if (otype == typeof(long))
                            {
                                if (dRow[column.ColumnName].GetType() == typeof(long))
                                {
                                    long val = (long)dRow[column.ColumnName];
                                    InsertValues(val, dotNet, ref sqlWhere, ref inlist);
                                }
                            }
                        }
                    }

                    // Trimmed once here because feldname is put straight into both kinds of
                    // fragment.
                    feldname = feldname.TrimAll();
                    if (!dotNet)
                    {
                        if (not_in)
                        {
                            // The NOT EXISTS and INNER JOIN fragments refer to #tmpInfoFi, so the
                            // caller must run the InsertSelect script on the same connection
                            // before the query that uses r.
                            r = is_like ?
                                " NOT EXISTS(SELECT * FROM #tmpInfoFi with (nolock) WHERE " + feldname + " like " + "qxxx" + " )" :
                                " NOT EXISTS(SELECT * FROM #tmpInfoFi with (nolock) WHERE " + feldname + " = " + "qxxx" + " )";
                        }
                        else
                        {
                            r = is_like ?
                                " INNER JOIN #tmpInfoFi WITH(NOLOCK) on " + feldname + " like " + "qxxx" + " " :
                                " INNER JOIN #tmpInfoFi WITH(NOLOCK) on " + feldname + " = " + "qxxx" + " ";
                        }

                        InsertSelect = sqlWhere;
                    }
                    else
                    {
                        // With an empty InfoFi, r stays "" and no filter is applied.
                        if (InfoFi != null && InfoFi.Rows.Count > 0)
                        {
                            string sql = "";
                            if (otype == typeof(string))
                            {
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => row.Field<string>("qxxx").CharExp(false) ?? "").ToList());
                            }
                            else if (otype == typeof(int))
                            {
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => row.Field<int>("qxxx")).ToList());
                            }
                            else if (otype == typeof(decimal))
                            {
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => row.Field<decimal>("qxxx")).ToList());
                            }
                            else if (otype == typeof(DateTime))
                            {
                                // Dates are written as #MM/dd/yyyy# literals with a fixed slash
                                // separator, whatever the current culture is.
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => $"#{row.Field<DateTime>("qxxx"):MM'/'dd'/'yyyy}#").ToList());
                            }
                            else if (otype == typeof(bool))
                            {
                                // Bool values join as their ToString text, True or False.
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => row.Field<bool>("qxxx")).ToList());
                            }
                            else if (otype == typeof(long))
                            {
                                sql = string.Join(",", InfoFi.Rows.OfType<DataRow>().Select(row => row.Field<long>("qxxx")).ToList());
                            }

                            // With feldname "kdnr" and int values 1 and 2, this gives "kdnr IN
                            // (1,2)", or "kdnr NOT IN (1,2)" for NOT_IN.
                            r = not_in ? (feldname + " NOT IN (" + sql + ")") : (feldname + " IN (" + sql + ")");
                        }

                        // Emptied so a script left by an earlier SQL-path call is not run along
                        // with this filter.
                        InsertSelect = "";
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// If the file table has the column whose name is the two resource strings joined by " - ",
        /// it is projected to objects whose only member is _MergeId and rebuilt through
        /// ToDataTable. The result has no other columns. ref is needed because the caller's
        /// variable is replaced.
        /// </summary>
        internal static void Get_join_externe_pruefen(ref DataTable tableFromFile)
        {
            string feldnametodelete = Resources._tsg_2839 + " - " + Resources._tsg_169;
            if (tableFromFile.Columns.Contains(feldnametodelete))
            {
                var query = tableFromFile.AsEnumerable().Select(row => new
                {
                    _MergeId = row[feldnametodelete]
                });

                tableFromFile = query.ToList().ToDataTable();
            }
        }

        /// <summary>
        /// On the dotNet path every value is added to InfoFi, duplicates included, so InfoFi must
        /// already hold column qxxx. On the SQL path inlist removes duplicates through object
        /// Equals, so boxed values compare by value, and each new value adds its own INSERT
        /// statement.
        /// </summary>
        private static void InsertValues(object val, bool dotnet, ref string sqlInsert, ref List<object> inlist)
        {
            if (dotnet)
            {
                var dr = InfoFi.NewRow();
                dr["qxxx"] = val;

                InfoFi.Rows.Add(dr);
            }
            else
            {
                if (!inlist.Contains(val))
                {
                    sqlInsert += " INSERT into #tmpInfoFi(qxxx) VALUES(" + val.CharExp() + ")";
                    inlist.Add(val);
                }
            }
        }

        public static string FileName3 { get; set; }

        /// <summary>
        /// Does nothing unless infoShow is ok and has rows. Rows with _rc_ctrl "1" are data, "2"
        /// are subtotal rows and "3" is the grand-total row. With zwischenzeilen, subtotal rows are
        /// inserted at each group change of the iaSort fields; otherwise one grand-total row from
        /// GesSummen is appended.
        /// </summary>
        internal static void Get_Summen(ref DDretDataTable infoShow, bool zwischenzeilen = false, List<EvaluationDataModel.SortModel> iaSort = null)
        {
            if (infoShow != null && infoShow.elOk && infoShow.enCount > 0)
            {
                if (zwischenzeilen)
                {
                    // oldVals holds the last seen value per sort level. values holds running
                    // aggregates per level and per Summen entry, values1 the row counts and value2
                    // the collected distinct markers.
                    List<object> oldVals = null;
                    List<object> curVals = null;
                    Dictionary<int, List<object>> values = new Dictionary<int, List<object>>();
                    Dictionary<int, List<int>> values1 = new Dictionary<int, List<int>>();
                    Dictionary<int, List<object>> value2 = new Dictionary<int, List<object>>();

                    foreach (DataRow dr in infoShow.DataTable.AsEnumerable())
                    {
                        // Numbers data rows 100, 200, 300 and so on, in table order. The gap of
                        // 100 lets subtotal rows placed just before a data row get values between
                        // two data rows.
                        dr["_gw_ctrl"] = (infoShow.DataTable.Rows.IndexOf(dr) + 1) * 100;
                    }

                    if (iaSort != null && iaSort.Count > 0)
                    {
                        List<object> valTypes = new List<object>();
                        List<int> count0 = new List<int>();
                        // Sets the starting value for each Summen entry by column type: 0, 0.0m,
                        // "" or null.
                        foreach (EvaluationDataModel.SummeModel dr in Summen)
                        {
                            switch (dr.ColTyp)
                            {
                                case Type a when a == typeof(int):
                                    valTypes.Add(0);
                                    break;

                                case Type a when a == typeof(decimal):
                                    valTypes.Add(0.0m);
                                    break;

                                case Type a when a == typeof(string):
                                    valTypes.Add("");
                                    break;

                                case Type a when a == typeof(DateTime):
                                    valTypes.Add(null);
                                    break;
                            }
                            count0.Add(0);
                        }

                        oldVals = new List<object>();
                        curVals = new List<object>();
                        foreach (EvaluationDataModel.SortModel dr in iaSort)
                        {
                            // Seeds each level's previous value from the row returned by
                            // fGetTopOne, so the first data row does not count as a group change.
                            oldVals.Add(infoShow.fGetTopOne()[dr.Feldname]);
                            curVals.Add(null);
                            // Each level gets its own copies of the start lists, so the levels
                            // accumulate on their own.
                            values.Add(iaSort.IndexOf(dr), new List<object>(valTypes));
                            values1.Add(iaSort.IndexOf(dr), new List<int>(count0));
                            value2.Add(iaSort.IndexOf(dr), new List<object>(valTypes));
                        }
                    }

                    int gr = 1;
                    List<DataRow> hinzuList = new List<DataRow>();
                    foreach (DataRow row in infoShow.DataTable.Rows)
                    {
                        if (row.Field<string>("_rc_ctrl") == "1") // jedes Zeile
                        {
                            decimal dGzr = row.Field<decimal>("_gw_ctrl");
                            // ************************************************************ S Gruppenwechsel
                            if (iaSort != null && iaSort.Count > 0)
                            {
                                int iaSortFr = 0;
                                bool iaSortFound = false;
                                // Finds the first sort level, from the outermost, whose value
                                // differs from the previous one, skipping levels marked NoZ. A
                                // change there closes that level and every deeper level.
                                foreach (EvaluationDataModel.SortModel dr in iaSort)
                                {
                                    if (!dr.NoZ && !oldVals.ElementAt(iaSort.IndexOf(dr)).Equals(row[dr.Feldname]))
                                    {
                                        iaSortFr = iaSort.IndexOf(dr);
                                        iaSortFound = true;
                                        break;
                                    }
                                }

                                if (iaSortFound)
                                {
                                    // New group values are gathered first and copied into oldVals
                                    // only after each subtotal row has been labelled with the old
                                    // value.
                                    for (int index = iaSortFr; index < iaSort.Count; index++)
                                    {
                                        EvaluationDataModel.SortModel iaSortRow = iaSort[index];
                                        if (!iaSortRow.NoZ)
                                        {
                                            curVals[index] = row[iaSortRow.Feldname];
                                        }
                                    }

                                    for (int index = iaSortFr; index < iaSort.Count; index++)
                                    {
                                        EvaluationDataModel.SortModel iaSortRow = iaSort[index];
                                        if (!iaSortRow.NoZ)
                                        {
                                            DataRow newrow = infoShow.DataTable.NewRow();
                                            // Subtotal rows sort just before the data row that
                                            // starts the new group. For data row 300 with a change
                                            // at level 0 and two levels, level 0 gets 299 and
                                            // level 1 gets 298, so the inner subtotal comes first
                                            // after sorting.
                                            newrow["_gw_ctrl"] = dGzr - (index + 1);
                                            newrow["_rc_ctrl"] = "2";
                                            newrow["_gr_nr"] = gr;
                                            newrow["_gr_zz"] = index + 1;
                                            newrow[iaSortRow.Feldname] = oldVals.ElementAt(index);
                                            oldVals[index] = curVals.ElementAt(index);

                                            foreach (EvaluationDataModel.SummeModel der in Summen)
                                            {
                                                int count = Summen.IndexOf(der);

                                                #region der.Funktion

                                                // The average stored as a sum is divided by the row
                                                // count only when the subtotal is written; an int
                                                // sum uses integer division.
                                                if (der.Funktion == 3)
                                                {
                                                    if (values1.ContainsKey(index) && !ValueService.IsValueEmpty(values[index].ElementAt(count)))
                                                    {
                                                        if (values[index][count] is int val0)
                                                        {
                                                            values[index][count] = val0 / values1[index].ElementAt(count);
                                                        }
                                                        else if (values[index][count] is decimal val1)
                                                        {
                                                            values[index][count] = val1 / values1[index].ElementAt(count);
                                                        }
                                                    }
                                                }
                                                else if (der.Funktion == 7)
                                                    values[index][count] = der.Ausdruck;
                                                else if (der.Funktion == 9)
                                                    values[index][count] = ("\0".Occurence(value2[index][count].ToString(), false)) / 2;

                                                Type dType = infoShow.DataTable.Columns[der.Feld].DataType;
                                                #endregion der.Funktion

                                                // The result goes into the field and also into
                                                // MemoFeld when that column exists in the table.
                                                newrow[der.Feld] = values[index][count];
                                                if (!string.IsNullOrWhiteSpace(der.MemoFeld))
                                                {
                                                    if (infoShow.DataTable.Columns.Contains(der.MemoFeld))
                                                    {
                                                        newrow[der.MemoFeld] = values[index][count];
                                                    }
                                                }

                                                // After a subtotal is written, the level's aggregate
                                                // is reset by its runtime type and its count is set
                                                // to zero, so the next group starts fresh.
                                                if (values[index][count] is int)
                                                {
                                                    values[index][count] = 0;
                                                    value2[index][count] = 0;
                                                }
                                                else if (values[index][count] is decimal)
                                                {
                                                    values[index][count] = 0.0m;
                                                    value2[index][count] = 0.0m;
                                                }
                                                else if (values[index][count] is string)
                                                {
                                                    values[index][count] = "";
                                                    value2[index][count] = "";
                                                }

                                                values1[index][count] = 0;
                                            }

                                            hinzuList.Add(newrow);
                                        }
                                    }
                                    // The group number rises only when the outermost level
                                    // changes. The subtotal rows already made keep the old number,
                                    // and the current data row gets the new one.
                                    if (iaSortFound && iaSortFr == 0)
                                        gr++;
                                }

                                row["_gr_nr"] = gr;
                            }
                            // ************************************************************ E Gruppenwechsel

                            if (iaSort != null && iaSort.Count > 0)
                            {
                                // Every data row feeds every sort level. The count is raised
                                // first, so it is 1 on the first row after a reset.
                                foreach (EvaluationDataModel.SortModel dr in iaSort)
                                {
                                    int count = iaSort.IndexOf(dr);
                                    foreach (EvaluationDataModel.SummeModel der in Summen)
                                    {
                                        int count1 = Summen.IndexOf(der);
                                        values1[count][count1] += 1;
                                        #region der.Funktion

                                        // Funktion 1 adds the value, 2 keeps the last value (from
                                        // MemoFeld when it is a string column), 3 adds for a later
                                        // average and 4 counts rows.
                                        if (der.Funktion == 1)
                                            values[count][count1] = Convert.ToDecimal(values[count][count1]) + (row.GetDec(der.Feld));
                                        else if (der.Funktion == 2)
                                        {
                                            if (!string.IsNullOrWhiteSpace(der.MemoFeld)
                                            && infoShow.DataTable.Columns.Contains(der.MemoFeld)
                                            && infoShow.DataTable.Columns[der.MemoFeld].DataType == typeof(string))
                                            {
                                                values[count][count1] = row.GetString(der.MemoFeld);
                                            }
                                            else
                                            {
                                                values[count][count1] = row[der.Feld];
                                            }
                                        }
                                        else if (der.Funktion == 3)
                                            values[count][count1] = (decimal)values[count][count1] + (row.GetDec(der.Feld));
                                        else if (der.Funktion == 4)
                                            values[count][count1] = values1[count][count1];
                                        else if (der.Funktion == 5)
                                        {
                                            // A count of 1 marks the first row of the group, which
                                            // seeds the minimum whatever the old value is; case 6
                                            // does the same for the maximum.
                                            if (values1[count][count1] == (decimal)1.0 || row.GetDec(der.Feld) < (decimal)values[count][count1])
                                                values[count][count1] = row.GetDec(der.Feld);
                                        }
                                        else if (der.Funktion == 6)
                                        {
                                            if (values1[count][count1] == (decimal)1.0 || row.GetDec(der.Feld) > (decimal)values[count][count1])
                                                values[count][count1] = row.GetDec(der.Feld);
                                        }
                                        else if (der.Funktion == 9)
                                        {
                                            // Wraps the value in \0 markers and adds it only if it
                                            // is not there yet, comparing without regard to case,
                                            // so value2 builds a set of distinct values.
                                            string sz = "\0" + row.GetDec(der.Feld).ToString() + "\0"; ;
                                            if (value2[count][count1].ToString().ToLower().IndexOf(sz.ToLower()) + 1 == 0)
                                            {
                                                value2[count][count1] += sz;
                                            }
                                        }

                                        #endregion der.Funktion
                                    }
                                }
                            }
                        }
                    }

                    // New rows are added only after the loop over Rows, because adding to Rows
                    // while iterating it would throw InvalidOperationException.
                    foreach (DataRow row in hinzuList)
                    {
                        infoShow.DataTable.Rows.Add(row);
                    }

                    if (iaSort != null && iaSort.Count > 0)
                    {
                        foreach (EvaluationDataModel.SortModel dr in iaSort)
                        {
                            int count = iaSort.IndexOf(dr);
                            if (!dr.NoZ)
                            {
                                DataRow newrow = infoShow.DataTable.NewRow();
                                // Closing subtotals for the last group sort after every data row
                                // and before the grand-total value. With two levels, level 0 gets
                                // 99999999998 and level 1 gets 99999999997, so the inner one comes
                                // first.
                                newrow["_gw_ctrl"] = 99999999999 - (count + 1);
                                newrow["_rc_ctrl"] = "2";
                                newrow["_gr_nr"] = gr;
                                newrow["_gr_zz"] = count + 1;
                                newrow[dr.Feldname] = oldVals.ElementAt(count);

                                foreach (EvaluationDataModel.SummeModel der in Summen)
                                {
                                    int cnt = Summen.IndexOf(der);

                                    #region der.Funktion

                                    if (der.Funktion == 3)
                                    {
                                        if (values1.ContainsKey(count) && !ValueService.IsValueEmpty(values[count].ElementAt(cnt)))
                                            values[count][cnt] = (decimal)values[count][cnt] / values1[count].ElementAt(cnt);
                                    }
                                    else if (der.Funktion == 7)
                                        values[count][cnt] = der.Ausdruck;
                                    else if (der.Funktion == 9)
                                        values[count][cnt] = ("\0".Occurence(value2[count][cnt].ToString(), false)) / 2;

                                    Type dType = infoShow.DataTable.Columns[der.Feld].DataType;
                                    #endregion der.Funktion

                                    newrow[der.Feld] = values[count][cnt];
                                    if (!string.IsNullOrWhiteSpace(der.MemoFeld))
                                    {
                                        if (infoShow.DataTable.Columns.Contains(der.MemoFeld))
                                        {
                                            newrow[der.MemoFeld] = values[count][cnt];
                                        }
                                    }
                                }

                                infoShow.DataTable.Rows.Add(newrow);
                            }
                        }
                    }

                    // Rebuilds the table in _gw_ctrl order so the subtotal rows sit in their
                    // places among the data rows.
                    infoShow.DataTable = pelveRel.Linq.Extensions.ToDataTable(pelveRel.Linq.Extensions.OrderBy(infoShow.DataTable, "_gw_ctrl"));
                }
                else
                {
                    // vanzSummen holds one marker string per GesSummen entry and is grown on the
                    // first row.
                    List<string> vanzSummen = new List<string>();
                    foreach (DataRow dr in infoShow.DataTable.AsEnumerable())
                    {
                        foreach (EvaluationDataModel.GesammtSummeModel der in GesSummen)
                        {
                            if (vanzSummen.Count < GesSummen.Count)
                                vanzSummen.Add("");

                            var xVal = dr[der.Feld];
                            // GesammtAusZ decides whether the total runs over subtotal rows ("2")
                            // or over data rows ("1").
                            if ((der.GesammtAusZ && dr.Field<string>("_rc_ctrl") == "2")
                                || (!der.GesammtAusZ && dr.Field<string>("_rc_ctrl") == "1"))
                            {
                                // Count and Summe build up on the GesammtSummeModel objects
                                // themselves, so they must start from zero and their initial value
                                // before each call, or a repeated call adds to old totals.
                                der.Count++;

                                #region der.Funktion

                                switch (der.Funktion)
                                {
                                    case 1:
                                        // A DBNull value counts as 0 in the sum.
                                        der.Summe = Convert.ToDecimal(der.Summe) + (xVal is DBNull ? 0m : Convert.ToDecimal(xVal));
                                        break;

                                    case 2:
                                        if (!string.IsNullOrWhiteSpace(der.MemoFeld)
                                            && infoShow.DataTable.Columns.Contains(der.MemoFeld))
                                        {
                                            der.Summe = dr.GetString(der.MemoFeld);
                                        }
                                        else
                                        {
                                            der.Summe = xVal;
                                        }

                                        break;

                                    case 3:
                                        der.Summe = (decimal)der.Summe + (decimal)xVal;
                                        break;

                                    case 4:
                                        der.Summe = (int)der.Summe + 1;
                                        break;

                                    case 5:
                                        // The first counted row (Count 1) seeds the minimum; case
                                        // 6 works the same way for the maximum.
                                        if (der.Count == 1 || (decimal)xVal < (decimal)der.Summe)
                                            der.Summe = xVal;
                                        break;

                                    case 6:
                                        if (der.Count == 1 || (decimal)xVal > (decimal)der.Summe)
                                            der.Summe = xVal;
                                        break;

                                    case 7:
                                        der.Summe = der.Ausdruck;
                                        break;

                                    case 9:
                                        string sz = "\0" + xVal.ToString() + "\0";
                                        if (vanzSummen.ElementAt(GesSummen.IndexOf(der)).Contains(sz) == false)
                                        {
                                            vanzSummen[GesSummen.IndexOf(der)] += sz;
                                        }
                                        break;
                                }

                                #endregion der.Funktion
                            }
                        }
                    }

                    // The grand-total row uses 99999999999 for both _gw_ctrl and _gr_nr, so in
                    // _gw_ctrl order it comes after the closing subtotals.
                    DataRow newrow = infoShow.DataTable.NewRow();
                    newrow["_gw_ctrl"] = 99999999999;
                    newrow["_rc_ctrl"] = "3";
                    newrow["_gr_nr"] = 99999999999;
                    foreach (EvaluationDataModel.GesammtSummeModel der in GesSummen)
                    {
                        int count = GesSummen.IndexOf(der);

                        #region der.Funktion

                        // For an average, with no counted rows the model's Funktion is set to 0
                        // and Summe is left unchanged; otherwise Summe is divided by Count.
                        if (der.Funktion == 3)
                        {
                            if (der.Count == 0)
                                der.Funktion = 0;
                            else
                                der.Summe = (decimal)der.Summe / der.Count;
                        }
                        else if (der.Funktion == 9)
                        {
                            // Half the \0 markers gives the number of distinct values collected
                            // for this entry.
                            der.Summe = "\0".Occurence(vanzSummen[count], false) / 2;
                        }

                        Type dType = GetFeldTyp(infoShow, der.Feld);
                        #endregion der.Funktion

                        newrow[der.Feld] = der.Summe;
                    }

                    infoShow.DataTable.Rows.Add(newrow);
                }
            }
        }

        /// <summary>
        /// Returns the column's type for string, int, decimal, DateTime or bool, and null for any
        /// other type or when the column is missing.
        /// </summary>
        private static Type GetFeldTyp(DDretDataTable infoShow, string feld)
        {
            if (infoShow.DataTable.Columns.Contains(feld))
            {
                if (infoShow.DataTable.Columns[feld].DataType == typeof(string))
                {
                    return typeof(string);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(int))
                {
                    return typeof(int);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(decimal))
                {
                    return typeof(decimal);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(DateTime))
                {
                    return typeof(DateTime);
                }
                else if (infoShow.DataTable.Columns[feld].DataType == typeof(bool))
                {
                    return typeof(bool);
                }
            }
            return null;
        }
    }
}
