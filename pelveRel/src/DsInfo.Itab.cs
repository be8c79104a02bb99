/*
 * Builds and post-processes an evaluation's result table and loads the info table definitions the
 * evaluation works from. Readitab turns each entry of the shared Fields list into an SQL
 * expression (Name) and an output column name (Feldname), and gathers join text, extra fields and
 * replacement pairs in static fields. SetGroupFilter ranks, filters and trims the group rows of
 * _infoShowSql. AddExtraColumnsIfExist adds alias and marker columns and then attaches the column
 * definitions as extended properties. LoggResults writes timing and SQL into iaprot, and
 * InitItab.Create loads the itab and itabrela lists and extends them through Readitab.
 */
using pelveRel.DDFactory;
using pelveRel.Linq;
using pelveRel.MentionDbContext;
using fenvoBex;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro.Models.Mention;
using dnI18n.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using zaldeTra;

namespace pelveRel
{
    internal static partial class DsInfo
    {
        internal sealed partial class Evaluation : IDDEvaluation
        {
            /// <summary>
            /// Replaces each row's _gr_nr with the zero-based rank of its group in a sorted,
            /// filtered copy of the group rows, and drops rows whose rank passes Header.TopGr.
            /// Example: the sorted copy holds group 17 at index 0 and group 5 at index 1, so rows
            /// of group 17 get 0 and rows of group 5 get 1. With TopGr 1, index 1 is kept and index
            /// 2 is removed. Rows whose group is missing from the filtered copy keep their old
            /// number.
            /// </summary>
            private static void SetGroupFilter(List<string> grupFilter)
           {
                // Resetting first means that in rpEinkommen mode no sort list from an earlier call
                // is left behind.
                _iaSort = null;
                if (Mode != Modus.rpEinkommen)
                {
                    // Feldname starts empty and is filled in only when a matching field is found
                    // in the loop below.
                    _iaSort = Details.AsEnumerable().Where(detail => detail.Nummer == _auswNr && detail.Type == 1 && detail.SortGr > 0).OrderBy(detail => detail.SortGr).Select(detail => new SortModel { IaId = detail.ID, IaIdDbf = detail.IdDbf, Desc = detail.DescGr, Feldname = "", NoZ = detail.SortNoz, GesVonZ = detail.GesVonZ }).ToList();
                }

                _colSort = new List<string>();
                if ((_iaSort is not null && _iaSort.Any()) || (grupFilter is not null && grupFilter.Any()))
                {
                    if (_iaSort is not null && _iaSort.Any())
                    {
                        foreach (var sort in _iaSort)
                        {
                            // The break takes only the first field with the same IaId and IaIdDbf,
                            // so each sort entry adds at most one column.
                            foreach (var field in Fields.Where(x => x.IaId == sort.IaId && x.IaIdDbf == sort.IaIdDbf))
                            {
                                _colSort.Add(field.Feldname);
                                sort.Feldname = field.Feldname;
                                break;
                            }
                            // DESC is appended to the matched field's item, so joining with ", "
                            // gives "f1 DESC, f2"; if no field matched, no DESC is added.
                            if (sort.Desc && !string.IsNullOrEmpty(sort.Feldname))
                            {
                                _colSort[_colSort.Count - 1] += " DESC";
                            }
                        }
                    }
                    else
                    {
                        // With a filter but no sort entries, the groups keep their order by group
                        // number.
                        _colSort.Add(" _gr_nr ");
                    }

                    // alle ohne Gruppe _gr_nr=99999999999
                    var grRows = _infoShowSql.DataTable.Where(x => x.Field<int>("_gr_zz") == 1).ToList();
                    // CopyToDataTable throws on an empty sequence, so an empty clone with the same
                    // schema is used instead.
                    var dt = grRows.Any() ? grRows.CopyToDataTable() : _infoShowSql.DataTable.Clone();
                    var dv = new DataView(dt);
                    if (_colSort != null && _colSort.Any())
                        dv.Sort = string.Join(", ", _colSort);
                    if (grupFilter != null && grupFilter.Any())
                        dv.RowFilter = string.Join(" AND ", grupFilter);
                    // ToTable materialises the rows in sorted, filtered order, so the IndexOf
                    // below yields the rank.
                    dt = dv.ToTable();
                    // The bound is reread on every pass because rows are removed inside the loop.
                    for (var i = 0; i <= _infoShowSql.DataTable.Rows.Count - 1; i++)
                    {
                        var currentRow = _infoShowSql.DataTable.Rows[i];
                        // Rows carrying the no-group value are neither renumbered nor removed.
                        if (currentRow.Field<long>("_gr_nr") < 99999999999L)
                        {
                            if (dt is not null)
                            {
                                // The first row of that group in the ranked copy gives the group's
                                // position.
                                var lastResult = dt.AsEnumerable().Where(x => x.Field<long>("_gr_nr") == currentRow.Field<long>("_gr_nr")).FirstOrDefault();
                                if (lastResult is not null)
                                {
                                    var index = dt.Rows.IndexOf(lastResult);
                                    if (Header.TopGr > 0 && index > Header.TopGr && index < 99999999999L)
                                    {
                                        // This removes currentRow itself, and the loop index is
                                        // stepped back after the removal.
                                        _infoShowSql.DataTable.Rows.Remove(currentRow);
                                        i--;
                                    }
                                    else
                                    {
                                        currentRow.SetField("_gr_nr", index);
                                    }
                                }
                            }
                            else
                            {
                                _infoShowSql.DataTable.Rows.Remove(currentRow);
                            }
                        }
                    }

                    // After renumbering, the table is sorted by rank and then by _gw_ctrl, and the
                    // result is assigned back into _infoShowSql.
                    _infoShowSql.DataTable = _infoShowSql.DataTable.OrderBy("_gr_nr, _gw_ctrl").ToDataTable();
                }
            }

            /// <summary>
            /// Computes grand totals only for generated SQL, and only when GesSummen has entries.
            /// _infoShowSql is passed by ref, so Get_Summen may replace it.
            /// </summary>
            public void GesammtSumme()
            {
                if (string.IsNullOrWhiteSpace(UserSql) && GesSummen != null && GesSummen.Any())
                {
                    Get_Summen(ref _infoShowSql, false, null);
                }
            }

            public DDretDataTable GetInfoShow() => _infoShowSql;

            /// <summary>
            /// Returns the same list that Readitab and the other methods change, not a copy.
            /// </summary>
            public List<FieldModel> GetFields() => Fields;

            /// <summary>
            /// Before this call, InsDauer must hold the start time as seconds of the day, because
            /// it is turned into elapsed seconds here. Example: a start of 36000.5 and a current
            /// time of 36012.75 give 12.25.
            /// </summary>
            public void LoggResults(DDretBool runOk)
            {
                _logger.InsDauer = DateTime.Now.TimeOfDay.TotalSeconds - _logger.InsDauer;
                _logger.ErrorMessage = runOk.ecMessage;
                // The workstation and the combined machine/user text are passed through
                // SqlFuncString.CharExp, as are the durations and texts below, before they are
                // spliced into the SQL text. _auswNr and Count go in as they stand.
                _logger.Workstation = SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation);
                _logger.MaschienUserName = SqlFuncString.CharExp(Environment.MachineName + " # " + Environment.UserName);
                // Tags the logged SQL with an SQL comment that carries the evaluation number.
                _logger.Sql = _logger.Sql + $"{Environment.NewLine}/* Auswertung {_auswNr} aus DotNet */";

                // Both durations are rounded to three decimals, with midpoints rounded away from
                // zero, and the database supplies the timestamp through getdate().
                var sqlInsert = $@"
INSERT into iaprot (insnr, insdatum, inswsname, insnwname, insdauer, inssqldur, inscount, inserrtext, inssql)
VALUES(
{_auswNr},
 getdate(),
{_logger.Workstation},
{_logger.MaschienUserName},
{SqlFuncString.CharExp((decimal)Math.Round(_logger.InsDauer, 3, MidpointRounding.AwayFromZero))},
{SqlFuncString.CharExp((decimal)Math.Round(_logger.SqlDauer, 3, MidpointRounding.AwayFromZero))},
{_logger.Count},
{SqlFuncString.CharExp(_logger.ErrorMessage)},
{SqlFuncString.CharExp(_logger.Sql)}
)";
                new BfSqlWrite("Auswertung").bTranConnExecCommit(sqlInsert);
            }

            /// <summary>
            /// auswnr_mainkey is a comma-separated, case-insensitive list of names, and entries are
            /// not trimmed. Example for generated SQL: field Name "k.kdnr", list "KDNR" and mainkey
            /// "t.kundennr". The part after the first dot, "kdnr", matches, so the upper-cased
            /// Feldname becomes the source column and mainkey becomes "kundennr". The last match in
            /// the loop wins.
            /// </summary>
            public void AddExtraColumnsIfExist(string auswnr_mainkey, string mainkey, bool multipleMarkerChoice)
            {
                string nameVariable;
                string extraColumn = "";

                if (string.IsNullOrWhiteSpace(UserSql))
                {
                    if (!string.IsNullOrWhiteSpace(auswnr_mainkey))
                    {
                        var itemsToAdd = auswnr_mainkey.ToUpper().Split(',').ToList();
                        foreach (FieldModel field in Fields)
                        {
                            nameVariable = field.Name;
                            // The prefix is stripped only when the dot is past index 0, so a name
                            // starting with "." stays as it is.
                            if (field.Name.IndexOf('.') > 0)
                            {
                                nameVariable = field.Name.Substring(field.Name.IndexOf('.') + 1);
                            }
                            
                            // Only visible fields (IaCol > 0) can supply the source column.
                            if (itemsToAdd.Contains(nameVariable.ToUpper()) && field.IaCol > 0)
                            {
                                extraColumn = field.Feldname.ToUpper();
                                // mainkey is stripped only when a match happens, and each strip
                                // keeps the part after the first dot.
                                if (mainkey.IndexOf('.') > 0)
                                {
                                    mainkey = mainkey.Substring(mainkey.IndexOf('.') + 1);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(auswnr_mainkey))
                    {
                        var itemsToAdd = auswnr_mainkey.ToUpper().Split(',').ToList();
                        foreach (DataColumn column in _infoShowSql.DataTable.Columns)
                        {
                            // With user SQL, the names are matched against the result table's
                            // actual columns instead of Fields.
                            if (itemsToAdd.Contains(column.ColumnName.ToUpper()))
                            {
                                extraColumn = column.ColumnName;
                                if (mainkey.IndexOf('.') > 0)
                                {
                                    mainkey = mainkey.Substring(mainkey.IndexOf('.') + 1);
                                }
                                // A match that is already named like mainkey needs no alias
                                // column, so it is cleared.
                                if (extraColumn.ToUpper() == mainkey.ToUpper())
                                {
                                    extraColumn = "";
                                }
                            }
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(extraColumn) && !string.IsNullOrWhiteSpace(mainkey))
                {
                    if (_infoShowSql.DataTable.Columns.Contains(extraColumn))
                    {
                        var type = _infoShowSql.DataTable.Columns[extraColumn].DataType;
                        // The new column is a computed copy of the source column under the name
                        // mainkey. Add throws DuplicateNameException if a column with that name
                        // already exists.
                        _infoShowSql.DataTable.Columns.Add(new DataColumn { ColumnName = mainkey, Caption = mainkey, DataType = type, Expression = extraColumn });
                    }
                }

                // The integer selection column starts at 0 on every row and is added only for
                // multiple marker choice.
                if (multipleMarkerChoice)
                    _infoShowSql.DataTable.Columns.Add(new DataColumn { ColumnName = "xselect", Caption = "xselect", DataType = typeof(int), DefaultValue = 0 });
                // Every row gets the constant "InfoAusw" through the default value.
                _infoShowSql.DataTable.Columns.Add(new DataColumn { ColumnName = "xInfoAusw", Caption = "xInfoAusw", DataType = typeof(string), DefaultValue = "InfoAusw" });

                SetExtendedProperties();
            }

            /// <summary>
            /// Maps each visible field to a DDfeldDef keyed by its lower-case Feldname. The type is
            /// derived as follows: 'N' with Dec 2 gives "N", 'N' with Dec 0 gives "I", and any
            /// other type character such as 'D' is used as it is. ExtendedProperties.Add throws on
            /// a duplicate key, so this may run only once per table.
            /// </summary>
            private static void SetExtendedProperties()
            {
                var datCalc = new DDtabFelderDef();
                // Fields with IaCol of 0 or less, such as those set to -1 in Readitab, get no
                // definition.
                foreach (FieldModel field in Fields.Where(x => x.IaCol > 0))
                {
                    datCalc.Add(field.Feldname.ToLower(), new DDfeldDef { ecTyp = field.IaCalcTyp == 'N' ? field.Dec > 0 ? "N" : "I" : field.IaCalcTyp.ToString(), enLen = field.Length, enDez = field.Dec, ePruefKz = ""});
                }
                _infoShowSql.DataTable.ExtendedProperties.Add("EXTPROP_FelderDef", datCalc);
                _infoShowSql.DataTable.ExtendedProperties.Add("caption", Header.Name);
            }

            /// <summary>
            /// Fills each field's Name, Feldname, type and sizes from itab rows. It returns a
            /// failed DDretBool naming the missing ID and stops at the first itab lookup that
            /// fails. It returns null once every field has been processed.
            /// </summary>
            private DDretBool Readitab()
            {
                // Only these four members are reset here; the other flags are not cleared by this
                // method.
                _feldInternetFilter = false;
                _itabJoin = ""; _fieldAdd = "";
                _fieldReplace = new List<(string oldExpression, string replacedBy)>();
                foreach (FieldModel field in Fields)
                {
                    //------ Datenfelder ------       
                    var noExpressionJoin = false;
                    // IaId 1000 and above come from itab, IaId 1 to 999 are user SQL or
                    // placeholders, and 0 is left untouched.
                    if (field.IaId >= 1000)
                    {
                        // The row found through IaIdDbf supplies only the table alias, and the row
                        // found through IaId supplies the definition.
                        var itab = Itab.FirstOrDefault(x => x.ID == field.IaIdDbf);
                        if (itab == null) return new DDretBool(false, $"{Resources._t1042_in_tabelle_itab_nicht_gefunden}{Environment.NewLine}{$"Field-DBF-ID {field.IaIdDbf}"}");
                        var alias = itab.Alias.Trim();

                        //----- für diese Eingabewerte weitere Daten holen ------
                        itab = Itab.AsEnumerable().Where(x => x.ID == field.IaId).FirstOrDefault();
                        if (itab == null) return new DDretBool(false, $"{Resources._t1042_in_tabelle_itab_nicht_gefunden}{Environment.NewLine}{$"Field-ID {field.IaId}"}");
                        // When the alias is blank, the itab Dbf name is used in its place.
                        string alias3 = string.IsNullOrWhiteSpace(alias) ? itab.Dbf.Trim() : alias;
                        field.Dbf = alias3;
                        field.Nequ = itab.Nequ.Trim();
                        field.Expression = itab.Expression.Trim() + " " + itab.Expression1.Trim();
                        field.Length = itab.Length;
                        var suppressNumericPostSql = false;
                        var useDecimal = false;
                        // A field Dec of 0 inherits itab.Dec, and useDecimal is set when that is
                        // also 0. A nonzero Dec is an explicit value and switches on the numeric
                        // cast. 100 means an explicit 0, so it yields numeric(19, 0).
                        if (field.Dec == 0)
                        {
                            field.Dec = itab.Dec;
                            useDecimal = field.Dec == 0;
                        }
                        else
                        {
                            suppressNumericPostSql = true;
                            if (field.Dec == 100) field.Dec = 0;
                        }
                        // IaIds 9688 to 9699 are forced to four decimals when Global.VkDez is 4.
                        if ((field.IaId >= 9688 && field.IaId <= 9699) && Global.VkDez.Value == 4) field.Dec = 4;

                        // Only the first character of ColumnType is used, and an empty string
                        // gives '\0'.
                        field.IaCalcTyp = itab.ColumnType.FirstOrDefault();
                        field.Long = Get_FeldDescript(itab);
                        field.ArrayName = itab.ArrayName.Trim();

                        var feldName = itab.Name.Trim();

                        // Names containing "CALC" keep the itab name as their column name and are
                        // built from an expression. All other names become a plain table.column
                        // reference.
                        if (itab.Name.Contains("CALC"))
                        {
                            //------ Internet-Filter ------
                            field.Feldname = feldName;
                            // Once set, each flag stays true for the rest of the loop, since it is
                            // checked against a fixed list of names only while it is still false.
                            if (!_feldInternetFilter)
                                _feldInternetFilter = feldName == "CALC_00470" || feldName == "CALC_00471" || feldName == "CALC_00472" || feldName == "CALC_00720" || feldName == "CALC_00721" || feldName == "CALC_00722" || feldName == "CALC_00723" || feldName == "CALC_00724";
                            if (!_feldProvMod7)
                                _feldProvMod7 = feldName == "CALC_00731" || feldName == "CALC_00732" || feldName == "CALC_00733" || feldName == "CALC_00734" || feldName == "CALC_00735" || feldName == "CALC_00736" || feldName == "CALC_00737" || feldName == "CALC_00738" || feldName == "CALC_00739" || feldName == "CALC_00740" || feldName == "CALC_00741" || feldName == "CALC_00742" || feldName == "CALC_00743" || feldName == "CALC_00744" || feldName == "CALC_00745" || feldName == "CALC_00746";
                            //------ Abfrage auf Datei-Existenz ------
                            if (Extensions.Occurence("[FILTER_EXIST]", field.Expression, false) > 0 || Extensions.Occurence("[FILTER_EXIST1]", field.Expression, false) > 0 || Extensions.Occurence("[FILTER_EXIST_SER]", field.Expression, false) > 0)
                                field.IaCol = -1;
                            //------ Verknüpfungen ------
                            if (Extensions.Occurence("[JOIN]", field.Expression, false) > 0)
                            {
                                noExpressionJoin = true;
                                field.Name = itab.Expression.Substring(0, Extensions.IndexOfNth("[JOIN]", itab.Expression, 0, true) - 1);
                                field.Expression = field.Expression.Substring(Extensions.IndexOfNth("[JOIN]", field.Expression, 0, true));
                                _itabJoin += $" LEFT JOIN {new StringBuilder(field.Expression).Replace("[JOIN]", " ")}";
                                field.Expression = field.Name;
                            }
                            //------ Warengruppen ------
                            if (itab.Expression.Truncate(3) == "_ws")
                            {
                                var strg = itab.Expression.Substring(3).ToLower();
                                if (strg.Contains("glob"))
                                {
                                    strg = string.Join("", strg.Split('[', ']'));
                                    if (int.TryParse(strg.Substring(4), out int I)) field.Name = string.Format("CAST({0} as numeric(15, {1})) ", ExeStart.DDwsglob.GetKeyInt(I), field.Dec);
                                }
                                else
                                {
                                    strg = string.Join("", strg.Split('[', ']'));
                                    if (int.TryParse(strg, out int I)) field.Name = string.Format("CAST({0} as numeric(15, {1})) ", ExeStart.DDws.GetKeyInt(I), field.Dec);
                                }
                            }
                            //------ Calc, Text und Zahlen ------ 
                            else
                            {
                                // The JOIN case keeps the expression taken from before [JOIN], and
                                // every case goes through PublicVar_Eval.
                                if (!noExpressionJoin) field.Name = itab.Expression.Trim() + " " + itab.Expression1.Trim();
                                field.Name = PublicVar_Eval(field.Name);
                                if (suppressNumericPostSql && field.IaCalcTyp.Equals('N'))
                                {
                                    // TRY_CAST needs SQL Server version 11 or later. It yields
                                    // NULL on unconvertible text, and ISNULL turns that into 0.
                                    // Commas are replaced first, so '1,5' converts as 1.5.
                                    if (Global.SqlMajorVersion.Value >= 11)
                                    {
                                        field.Name = $"ISNULL(TRY_CAST(REPLACE({field.Name}, ',', '.') as numeric(19, {field.Dec})), 0) ";
                                    }
                                    else
                                    {
                                        field.Name = string.Format("CAST({0} as numeric(19, {1}))", field.Name, field.Dec);
                                    }
                                }
                                else if (field.IaCalcTyp.Equals('D'))
                                {
                                    if (Global.SqlMajorVersion.Value >= 11)
                                    {
                                        // An empty string is turned into NULL before the cast,
                                        // because '' cannot be converted to SMALLDATETIME.
                                        field.Name = $"TRY_CAST(CASE WHEN {field.Name} = '' THEN NULL ELSE {field.Name} END AS SMALLDATETIME) ";
                                    }
                                    else
                                    {
                                        field.Name = $"CAST(CASE WHEN {field.Name} = '' THEN NULL ELSE {field.Name} END AS SMALLDATETIME) ";
                                    }
                                }
                            }
                            //------ Tabellen-Present ersetzen ------
                            if (!string.IsNullOrWhiteSpace(alias) && !string.IsNullOrWhiteSpace(itab.Dbf))
                            {
                                // The whole expression is lower-cased, including any literals, and
                                // each "dbf." prefix is replaced by "alias.".
                                var ss = field.Name.ToLower();
                                ss = new StringBuilder(ss).Replace(itab.Dbf.Trim().ToLower() + ".", alias + ".").ToString();
                                field.Name = ss;
                            }
                            //------ Zusatzfelder ------
                            if (!string.IsNullOrWhiteSpace(itab.Add))
                            {
                                // An Add that contains [JOIN] only extends the join text, and the
                                // field's expression stays as it is.
                                if (Extensions.Occurence("[JOIN]", itab.Add, false) > 0)
                                {
                                    _itabJoin = _itabJoin + " " + new StringBuilder(itab.Add).Replace("[JOIN]", " ").ToString();
                                }
                                else
                                {
                                    // Otherwise the Add text goes into _fieldAdd, and the pair of
                                    // itab name and upper-cased expression is kept in
                                    // _fieldReplace. The field itself gets a typed constant of
                                    // matching precision.
                                    _fieldAdd = AddField(_fieldAdd, ReplaceNullableSqlFields(itab.Add.Trim()));
                                    _fieldReplace.Add((feldName, itab.Expression.Trim().ToUpper()));
                                    if (field.IaCalcTyp.Equals('N'))
                                    {
                                        if (suppressNumericPostSql)
                                            field.Name = string.Format("CAST(0 AS numeric(19, {0})) ", field.Dec);
                                        else if (useDecimal)
                                            field.Name = "CAST(0 AS numeric(15,0)) ";
                                        else
                                            field.Name = "CAST(0 AS numeric(15,2)) ";
                                    }
                                    else if (field.IaCalcTyp.Equals('C'))
                                        field.Name = string.Format("CAST('' AS char({0})) ", field.Length);
                                    else if (field.IaCalcTyp.Equals('D'))
                                        field.Name = "CAST(NULL AS SMALLDATETIME)";
                                    // A column hidden earlier by a FILTER_EXIST marker is raised
                                    // to 0 here.
                                    if (field.IaCol < 0) field.IaCol = 0;
                                }
                            }
                        } // endif CalC

                        else
                        {   // Feldnamen für die Header- Properties müssen am Anfang einen Buchstaben haben
                            // Example: IaId 1234 at list position 3 gives "f01234_3". The leading
                            // letter and the 1-based position keep the names distinct and
                            // letter-first.
                            field.Feldname = string.Format("f{0}_{1}", field.IaId.ToString().PadLeft(5, '0'), Fields.IndexOf(field) + 1);
                            field.Name = alias3 + "." + feldName;

                            if (suppressNumericPostSql && field.IaCalcTyp.Equals('N'))
                            {
                                if (Global.SqlMajorVersion.Value >= 11)
                                {
                                    field.Name = $"ISNULL(TRY_CAST(REPLACE({field.Name}, ',', '.') as numeric(19, {field.Dec})), 0) ";
                                }
                                else
                                {
                                    field.Name = string.Format("CAST({0} as numeric(19, {1}))", field.Name, field.Dec);
                                }
                            }
                            else if (field.IaCalcTyp.Equals('D'))
                            {
                                if (Global.SqlMajorVersion.Value >= 11)
                                {
                                    field.Name = $"TRY_CAST(CASE WHEN {field.Name} = '' THEN NULL ELSE {field.Name} END AS SMALLDATETIME) ";
                                }
                                else
                                {
                                    field.Name = $"CAST(CASE WHEN {field.Name} = '' THEN NULL ELSE {field.Name} END AS SMALLDATETIME) ";
                                }
                            }
                        }
                    }
                    //------ Feldnamen für die Header- Properties müssen am Anfang einen Buchstaben haben ------ 
                    else
                    {
                        // Fields with user SQL use that SQL, cast to numeric(15, Dec) when
                        // numeric. All others get a constant: blank char(254), NULL datetime or
                        // numeric 0. For example, IaId 7 is named "CALC7".
                        if (field.IaId != 0)
                        {
                            if  (!string.IsNullOrWhiteSpace(field.UserSql))
                            {
                                _userSqlVorhanden = true;
                                field.Name = field.UserSql.Trim();
                                field.Feldname = string.Format("CALC{0}", field.IaId);
                                if (field.IaCalcTyp.Equals('N'))
                                {
                                    field.Name = string.Format("CAST({0} as numeric(15, {1}))", field.Name, field.Dec);
                                }
                            }
                            else
                            {
                                field.Feldname = string.Format("CALC{0}", field.IaId);
                                field.Length = 254;
                                if (field.IaCalcTyp.Equals('C'))
                                    field.Name = string.Format("CAST('' AS char({0}))", field.Length);
                                else if (field.IaCalcTyp.Equals('D'))
                                    field.Name = "CAST(null AS datetime) ";
                                else
                                    field.Name = string.Format("CAST(0 as numeric(15, {0}))", field.Dec);
                            }
                        }
                    }
                }
                return null;
            }
        }
        internal sealed class InitItab : IDDCreateItab
        {
            /// <summary>
            /// Loads both lists and stops early with the error returned by ValidateQuery when a
            /// check fails. On success the third tuple item is null. An empty itab is returned
            /// without being extended.
            /// </summary>
            public (List<InfoTable>, List<InfoTableRelation>, DDretBool) Create()
            {
                // These codes are passed to Readitab.Befe together with the literal codes below.
                var befeLieferant2 = "LK";// Lieferant2;
                var befeKunden2 = "UK";
                var befeArtikelSachDokTitelAktiv = "AS";
                var befeBestKundenAnsprechAktiv = "PA";
                // Both lists are materialised with ToList before the context is disposed at the
                // end of the using block.
                using (var db = new Db(false))
                {
                    IQueryable<InfoTable> itabQuery = db.InformationTable.Select(information => information);

                    List<InfoTable> itab = null;
                    var doit = ValidateQuery(itabQuery, "itab");
                    if (doit is not null) return (null, null, doit);
                    itab = itabQuery.ToList();

                    // itabrela is read without tracking, while itab entities stay tracked. This
                    // method calls no SaveChanges, so the caption edits below stay in memory only.
                    IQueryable<InfoTableRelation> itabRelaQuery = db.InformationRelation.AsNoTracking().Select(itabRela => itabRela);
                    List<InfoTableRelation> itabRela = null;
                    doit = ValidateQuery(itabRelaQuery, "itabrela");
                    if (doit is not null) return (null, null, doit);
                    itabRela = itabRelaQuery.ToList();

                    if (itab.Count() > 0)
                    {
                        foreach (var entry in itab)
                        {
                            // if long has html-text in multiple lingual
                            var caption = ExtractCaption(entry.Long);
                            entry.Long = caption;
                            entry.Lang = caption;
                        }
                        // The DSFINA project uses the lists exactly as loaded, without any Befe
                        // extension.
                        if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
                        {
                        }
                        else
                        {
                            // The lists are passed by ref, so each call may replace them, and
                            // later calls see the earlier additions. Some codes are added only
                            // when their ExeStart.DDve flag is set.
                            Readitab.Befe("KD", ref itab, ref itabRela);
                            Readitab.Befe("LF", ref itab, ref itabRela);
                            if (ExeStart.DDve._ve1211BenFelAELAktiv) Readitab.Befe("AR", ref itab, ref itabRela);
                            Readitab.Befe("HR", ref itab, ref itabRela);
                            Readitab.Befe("KA", ref itab, ref itabRela);
                            Readitab.Befe(befeLieferant2, ref itab, ref itabRela);
                            Readitab.Befe(befeKunden2, ref itab, ref itabRela);
                            if (ExeStart.DDve._ve1829BenFelArtikelSDAktiv) Readitab.Befe(befeArtikelSachDokTitelAktiv, ref itab, ref itabRela);
                            if (ExeStart.DDve._ve2014BenFelKunden2AnsprechAktiv) Readitab.Befe(befeBestKundenAnsprechAktiv, ref itab, ref itabRela);
                            Readitab.PreisGrup(ref itab);
                            if (ExeStart.DDve._ve1727BenFelAELLiefAktiv) Readitab.FelderDef_Befe(5, ref itab);
                            if (ExeStart.DDve._ve2206BenFelArtikelBestAktiv) Readitab.FelderDef_Befe(12, ref itab);
                            if (ExeStart.DDve._ve2207BenFelArtikelZubAktiv) Readitab.FelderDef_Befe(13, ref itab);

                            // Currency data is read only when Global.EuroKurs is still null.
                            if (Global.EuroKurs == null) ExeStart.ExeInit.ReadMandWaeh();
                        }
                    }
                    return (itab, itabRela, null);
                }
            }
        }


        /// <summary>
        /// InsDauer holds a start time in seconds of the day until LoggResults turns it into
        /// elapsed seconds. Workstation and MaschienUserName hold SQL-ready text once LoggResults
        /// has set them.
        /// </summary>
        public struct EvaluationLogger
        {
            public string Workstation { get; set; }
            public string MaschienUserName { get; set; }
            public double InsDauer { get; set; }
            public double SqlDauer { get; set; }
            public string ErrorMessage { get; set; }
            public int Count { get; set; }
            public string Sql { get; set; }
        }

        /// <summary>
        /// A plain property bag with no behaviour: Summe, Min and Max are decimals, while Average
        /// and Ausdruck are strings.
        /// </summary>
        internal class ZwischenSummen
        {
            public decimal Summe { get; set; }
            public int Last { get; set; }
            public string Average { get; set; }
            public int Count { get; set; }
            public decimal Min { get; set; }
            public decimal Max { get; set; }
            public string Ausdruck { get; set; }
            public int AnzahlUntWerte { get; set; }
        }
    }
}
