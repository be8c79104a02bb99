/*
 * Builds, runs and labels SQL searches over a main table that a derived class describes by filling
 * the protected properties: DefaultQueryInfo, RecordDefinitions keyed by lower-case field name,
 * TableSelector, ClientWhere and ShortName. SearchRecords turns the values of a search row into
 * WHERE conditions and, for fields stored in other tables, adds those tables' columns, joins and
 * marker from TableSelector. It then passes the finished SQL to CorrectSqlSearch before running
 * it. InitializePresetTableFields fills the cached _presetInfo that SearchRecords and
 * UpdatePresets later read for preset columns. GetFieldDefinitions merges the column definitions
 * of all tables involved and stores them on each result.
 */
using pelveRel.Linq;
using fenvoBex;
using fenvoBex.Interfaces;
using fenvoBex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using pelveRel.DDFactory;
using pelveRel.Voreinstellungen;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRSu
{
#pragma warning disable CA1063
    /// <summary>
    /// Base for search providers; a subclass supplies the table description and may override the
    /// evaluation, SQL correction and preset hooks further down.
    /// </summary>
    internal abstract class DDRSu000 : IDDSu, IDDSuInit
#pragma warning restore CA1063
    {
        #region Contsructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DDRSu000"/> class.
        /// </summary>
        protected DDRSu000()
        {
        }

        #endregion
        #region Fields

        /// <summary>
        /// Preset columns loaded by InitializePresetTableFields; null until that call, and read by
        /// SearchRecords, UpdatePresets and the formatter lookup.
        /// </summary>
        private IEnumerable<PresetColumnInfo> _presetInfo = null;

        #endregion
        #region Properties

        /// <summary>
        /// Marker for results of the main table; in SearchRecords a joined table's marker replaces
        /// it only when the two differ, ignoring case.
        /// </summary>
        protected static string Default => "STD";

        #endregion
        #region Properties (protected)

        /// <summary>
        /// When null, preset handling is off: SearchRecords adds no preset columns,
        /// InitializePresetTableFields returns null and UpdatePresets returns a failure.
        /// </summary>
        protected System.Nullable<PresetColumnTypeClassification> PresetClassification { get; set; }

        protected TableQueryInfo DefaultQueryInfo { get; set; }

        protected string DefaultOrderBy { get; set; }

        /// <summary>
        /// Optional callback given the search row; a non-blank result is ANDed with the other
        /// conditions.
        /// </summary>
        protected Func<DataRow, string> WhereAddition { get; set; }

        /// <summary>
        /// Keys must be lower case, because GetRecordInfo and IsRecordDefined lower the field name
        /// before looking it up.
        /// </summary>
        protected Dictionary<string, SearchRecordDefinition> RecordDefinitions { get; set; }

        /// <summary>
        /// Extra tables, matched case-insensitively by TableName when a field belongs to another
        /// table, and by TargetTableMarker in GetFieldDefinitions.
        /// </summary>
        protected IEnumerable<TableQueryInfo> TableSelector { get; set; }

        /// <summary>
        /// Extra restriction, ANDed into every search unless AllClients is set.
        /// </summary>
        protected string ClientWhere { get; set; }

        /// <summary>
        /// Key for tag filters, evaluation data and user tags; when it is blank, all three are
        /// skipped.
        /// </summary>
        protected string ShortName { get; set; }

        #endregion
        #region IDDSu

        public string SearchMarker { get; set; }

        public GroupState GroupMarker { get; set; }

        public string SearchIndicator { get; set; }

        public string SearchTerm { get; set; }

        public bool WithoutArchived { get; set; }

        public bool AllClients { get; set; }

        public Dictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// Conditions from fieldNames go into the OR group when isComposite is true and into the
        /// AND group otherwise. Boolean row columns and all further restrictions always go into the
        /// AND group. A searchCount above zero limits the rows with TOP.
        /// </summary>
        public DDretSearchDataTable SearchRecords(DataRow row, IEnumerable<string> fieldNames, int searchCount, bool isComposite, IEnumerable<string> tags, IEnumerable<string> includingPresetFields)
        {
            List<(string Where, bool IsComposite)> whereEntities = new List<(string Where, bool IsComposite)>();
            List<string> joins = new List<string>();

            // The main table's joins come first, so that joins for other tables can build on them.
            if (DefaultQueryInfo.Join.Any())
            {
                joins.AddRange(DefaultQueryInfo.Join);
            }

            string records = DefaultQueryInfo.Records;
            string orderBy = DefaultOrderBy;
            string targetTableMarker = Default;
            List<TableQueryInfo> tableQueryInfoFromOthers = new List<TableQueryInfo>();

            foreach (string fieldName in fieldNames)
            {
                SearchRecordDefinition recordDefinition = GetRecordInfo(fieldName);
                if (recordDefinition == null)
                {
                    throw new ArgumentException($"RecordDefinitions beinhaltet das Feld '{fieldName}' nicht!");
                }

                // A field from another table adds that table's columns, joins and marker just
                // once; tableQueryInfoFromOthers stops later fields of the same table from adding
                // duplicate joins. If no TableSelector entry matches, nothing is added.
                if (!String.Equals(recordDefinition.TableName, this.DefaultQueryInfo.TableName, StringComparison.OrdinalIgnoreCase))
                {
                    TableQueryInfo tableQueryInfoMore = TableSelector.FirstOrDefault(x => String.Equals(recordDefinition.TableName, x.TableName, StringComparison.OrdinalIgnoreCase));
                    if (tableQueryInfoMore != null && !tableQueryInfoFromOthers.Contains(tableQueryInfoMore))
                    {
                        tableQueryInfoFromOthers.Add(tableQueryInfoMore);

                        if (!string.IsNullOrWhiteSpace(tableQueryInfoMore.Records))
                        {
                            records += ", " + tableQueryInfoMore.Records;
                        }

                        if (tableQueryInfoMore.Join.Any())
                        {
                            joins.AddRange(tableQueryInfoMore.Join);
                        }

                        // The last non-default marker wins: fields from tables marked A and then B
                        // leave B.
                        if (!String.Equals(tableQueryInfoMore.TargetTableMarker, Default, StringComparison.OrdinalIgnoreCase))
                        {
                            targetTableMarker = tableQueryInfoMore.TargetTableMarker;
                        }
                    }
                }

                // The last field definition with a non-blank OrderBy replaces DefaultOrderBy.
                if (!string.IsNullOrWhiteSpace(recordDefinition.OrderBy))
                {
                    orderBy = recordDefinition.OrderBy;
                }

                // A WithoutLogic field still brings in its table's columns and joins, but adds no
                // condition.
                if (!recordDefinition.WithoutLogic)
                {
                    // A custom WhereQuery replaces the standard condition; a blank result adds
                    // nothing.
                    if (recordDefinition.WhereQuery != null) // benutzerdefinierte where anwenden
                    {
                        string newWhere = recordDefinition.WhereQuery(row);
                        if (!string.IsNullOrWhiteSpace(newWhere))
                        {
                            whereEntities.Add((newWhere, isComposite));
                        }
                    }
                    else // Standard-Abfrage anwenden
                    {
                        // When no SQL column name is set, the row's field name is used as the
                        // column.
                        string sqlRecordName = string.IsNullOrWhiteSpace(recordDefinition.SqlRecordName)
                            ? fieldName
                            : recordDefinition.SqlRecordName;
                        object rowValue = row[fieldName];
                        string fieldWhere;
                        // The CLR type of the value picks the condition: an int gives equality (5
                        // on column x gives "x = " plus CharExp(5)), a DateTimeRange gives a date
                        // range, and anything else is treated as text by SqlWhere.
                        if (rowValue is int intValue)
                        {
                            fieldWhere = sqlRecordName + " = " + SqlFuncString.CharExp(intValue);
                        }
                        else if (rowValue is DateTimeRange range)
                        {
                            fieldWhere = SqlFuncString.SqlWhereDatum(sqlRecordName, range.DateFrom, range.DateTo, withoutAnd: true);
                        }
                        else
                        {
                            // A DBNull value turns into an empty string here.
                            string fieldValue = rowValue.ToString();
                            fieldWhere = SqlFuncString.SqlWhere(fieldValue, sqlRecordName, lctrim: true);
                        }

                        // A blank condition is dropped, so an empty search value adds no filter.
                        if (!string.IsNullOrWhiteSpace(fieldWhere))
                        {
                            whereEntities.Add((fieldWhere, isComposite));
                        }
                    }
                }
            }


            // Every boolean column of the row that has a definition is handled here, whether or
            // not it appears in fieldNames.
            foreach (string fieldName in row.Table.Columns.Where(x => x.DataType == typeof(bool) && IsRecordDefined(x.ColumnName)).Select(x => x.ColumnName))
            {
                SearchRecordDefinition recordDefinition = GetRecordInfo(fieldName);

                if (!recordDefinition.WithoutLogic)
                {
                    if (recordDefinition.WhereQuery != null)
                    {
                        string newWhere = recordDefinition.WhereQuery(row);
                        if (!string.IsNullOrWhiteSpace(newWhere))
                        {
                            whereEntities.Add((newWhere, false));
                        }
                    }
                    else
                    {
                        string sqlRecordName = string.IsNullOrWhiteSpace(recordDefinition.SqlRecordName)
                            ? fieldName
                            : recordDefinition.SqlRecordName;
                        // Filters on the row's current true or false value, converted through
                        // CharExp.
                        whereEntities.Add((sqlRecordName + " = " + SqlFuncString.CharExp(row.Field<bool>(fieldName)), false));
                    }
                }
                // Uses the same table merging as the first loop and shares
                // tableQueryInfoFromOthers with it, so each table is still added once.
                if (!String.Equals(recordDefinition.TableName, this.DefaultQueryInfo.TableName, StringComparison.OrdinalIgnoreCase))
                {
                    TableQueryInfo tableQueryInfoMore = TableSelector.FirstOrDefault(x => String.Equals(recordDefinition.TableName, x.TableName, StringComparison.OrdinalIgnoreCase));
                    if (tableQueryInfoMore != null && !tableQueryInfoFromOthers.Contains(tableQueryInfoMore))
                    {
                        tableQueryInfoFromOthers.Add(tableQueryInfoMore);

                        if (!string.IsNullOrWhiteSpace(tableQueryInfoMore.Records))
                        {
                            records += ", " + tableQueryInfoMore.Records;
                        }

                        if (tableQueryInfoMore.Join.Any())
                        {
                            joins.AddRange(tableQueryInfoMore.Join);
                        }

                        if (!String.Equals(tableQueryInfoMore.TargetTableMarker, Default, StringComparison.OrdinalIgnoreCase))
                        {
                            targetTableMarker = tableQueryInfoMore.TargetTableMarker;
                        }
                    }
                }
            }

            // A count of zero or less leaves top null, and the SELECT then has no TOP clause.
            string top = searchCount > 0 ? "TOP " + searchCount : null;
            if (!AllClients && !String.IsNullOrWhiteSpace(ClientWhere))
            {
                whereEntities.Add((ClientWhere, false));
            }



            // Test anhand Kategorie/Stichwörter
            if (!String.IsNullOrWhiteSpace(ShortName) && SqlFuncString.SqlWhereHashTag(ShortName, tags, out string tagWhere))
            {
                // Added only when SqlWhereHashTag returns true, meaning it produced a condition.
                whereEntities.Add((tagWhere, false));
            }

            if (WhereAddition != null)
            {
                string toAdd = WhereAddition(row);
                if (!string.IsNullOrWhiteSpace(toAdd))
                {
                    whereEntities.Add((toAdd, false));
                }
            }

            // Ermmittle Felder für Voreinstellungen

            IEnumerable<PresetSqlFieldInfo> presetSqlInfo = null;

            // Needs _presetInfo from InitializePresetTableFields. The chosen columns keep
            // _presetInfo's order, not the order of includingPresetFields.
            if (PresetClassification.HasValue && includingPresetFields != null)
            {
                // GetPresetSqlFields may change records and joins itself, because records is
                // passed by ref and joins is passed as a list.
                presetSqlInfo = GetPresetSqlFields(ref records, joins, _presetInfo.Where(x => includingPresetFields.Contains(x.FieldName)));

                foreach (PresetSqlFieldInfo entity in presetSqlInfo)
                {
                    records += ", " + entity.Field;
                }
            }


            // GroupBy splits the conditions into at most one OR group and one AND group; see
            // CreateSqlWhere.
            string where = CreateSqlWhere(
                whereEntities.GroupBy(x => x.IsComposite));

            // The WHERE keyword is left out when the combined condition is blank; WITH(NOLOCK) is
            // the SQL Server hint that reads the main table without shared locks.
            string sql = $@"
SELECT {top}
{records}
FROM {DefaultQueryInfo.TableName} WITH(NOLOCK)
{string.Join(Environment.NewLine, joins)}
{(!string.IsNullOrWhiteSpace(where) ? "WHERE" : string.Empty)}
{where}
{(!string.IsNullOrWhiteSpace(orderBy) ? "ORDER BY " + orderBy : string.Empty)}";

            // Derived classes get the finished SQL and all its parts, and may rewrite it before it
            // runs.
            CorrectSqlSearch(ref sql, row, where, records, joins, orderBy);

            DDretDataTable ddretResult = DDRFreeSelect.bSuchToDataTable(sql, "Suform_Searchresult");

            // Field definitions and formatters are attached only when the query succeeds; a failed
            // result is still transformed and returned.
            if (ddretResult.elOk)
            {
                ddretResult.DataTable.ExtendedProperties.Add("EXTPROP_FelderDef", GetFieldDefinitions(targetTableMarker));

                if (includingPresetFields != null) // einfügen von Formatierern für Voreinstellungen
                {
                    foreach (string presetField in includingPresetFields)
                    {
                        // Single throws unless the result holds exactly one column with the preset
                        // name, ignoring case.
                        DataColumn col = ddretResult.DataTable.Columns.AsEnumerable().Single(x => x.ColumnName.Equals(presetField, StringComparison.OrdinalIgnoreCase));
                        // Picks the SQL field built for the same preset column, by its position
                        // in the active preset list.
                        PresetSqlFieldInfo info = presetSqlInfo.ElementAt(_presetInfo.Where(x => includingPresetFields.Contains(x.FieldName)).ToList().FindIndex(x => x.FieldName == presetField));
                        // A preset with no formatter leaves its column unformatted.
                        if (info.Formatter != null)
                        {
                            col.ExtendedProperties.Add("EXTPROP_COLUMN_FORMATTER", info.Formatter);
                        }
                    }
                }
            }

            DDretSearchDataTable searchResult = DDretSearchDataTable.TransformDDretResult(ddretResult, targetTableMarker);
            return searchResult;
        }

        /// <summary>
        /// Runs an IN query on one field, using its SQL column name or the field name. Unlike
        /// SearchRecords, it uses no TOP and applies no other conditions, and the marker stays
        /// DefaultQueryInfo.TargetTableMarker even when the field comes from another table. The
        /// ClientWhere restriction is still ANDed in unless AllClients is set.
        /// </summary>
        public DDretSearchDataTable SearchFieldInList(string fieldName, IEnumerable<object> values)
        {
            SearchRecordDefinition recordDefinition = GetRecordInfo(fieldName);

            string targetTableMarker = this.DefaultQueryInfo.TargetTableMarker;

            StringBuilder records = new StringBuilder(this.DefaultQueryInfo.Records);
            List<string> joins = new List<string>(this.DefaultQueryInfo.Join);
            string orderBy = this.DefaultOrderBy;

            // The definition's OrderBy and the other table's columns and joins are used only when
            // the field is not in the main table.
            if (!recordDefinition.TableName.Equals(DefaultQueryInfo.TableName, StringComparison.OrdinalIgnoreCase))
            {
                TableQueryInfo tableQueryInfoMore = TableSelector.FirstOrDefault(x => String.Equals(recordDefinition.TableName, x.TableName, StringComparison.OrdinalIgnoreCase));

                if (!string.IsNullOrWhiteSpace(tableQueryInfoMore?.Records))
                {
                    records.Append(", " + tableQueryInfoMore.Records);
                }
                if (!string.IsNullOrWhiteSpace(recordDefinition.OrderBy))
                {
                    orderBy = recordDefinition.OrderBy;
                }
                // With no matching TableSelector entry, no joins are added; the null check above
                // also leaves the columns unchanged.
                if (tableQueryInfoMore != null)
                {
                    joins.AddRange(tableQueryInfoMore.Join);
                }
            }

            string sql = $@"
SELECT {records}
FROM {DefaultQueryInfo.TableName} WITH(NOLOCK)
{string.Join(Environment.NewLine, joins)}
WHERE {(string.IsNullOrWhiteSpace(recordDefinition.SqlRecordName) ? fieldName : recordDefinition.SqlRecordName)} {SqlFuncString.CharExpIn(values)}
{(!AllClients && !string.IsNullOrWhiteSpace(ClientWhere) ? " AND " + ClientWhere : string.Empty)}
{(!string.IsNullOrWhiteSpace(orderBy) ? "ORDER BY " + orderBy : string.Empty)}";

            DDretDataTable result = DDRFreeSelect.bSuchToDataTable(sql, "Suform_Search_Inlist");
            if (result.elOk)
            {
                result.DataTable.ExtendedProperties.Add("EXTPROP_FelderDef", this.GetFieldDefinitions(targetTableMarker));
            }

            return DDretSearchDataTable.TransformDDretResult(result, targetTableMarker);
        }

        /// <summary>
        /// A derived class supplies the SQL through GetEvaluationSqlString. When it returns null or
        /// blank, a result with a not-implemented message is returned instead of running a query.
        /// </summary>
        public DDretDataTable ObtainEvaluationKeyData(int id)
        {
            string sql = GetEvaluationSqlString(id);
            if (!string.IsNullOrWhiteSpace(sql))
            {
                return DDRFreeSelect.bSuchToDataTable(sql, "evaluationResultTable");
            }
            return new DDretDataTable(0, "W3010: Funktion wurde nicht implementiert!", "", 0);
        }

        /// <summary>
        /// Returns the evaluation entries for ShortName with key 0 mapped to an empty string first:
        /// for example, {1:a, 2:b} becomes {0:"", 1:a, 2:b}. It returns null when ShortName is
        /// blank, initialization fails, or there are no entries.
        /// </summary>
        public Dictionary<int, string> GetEvaluationKeySource()
        {
            if (!string.IsNullOrWhiteSpace(ShortName))
            {
                if ((bool)ExeStart.InfoModulDataInit.InitializeSuformEvaluationData())
                {
                    if (ExeStart.InfoModulDataInit.SearchFormEvaluationData.ContainsKey(ShortName))
                    {
                        var result = ExeStart.InfoModulDataInit.SearchFormEvaluationData[ShortName];
                        if (result.Count() > 0)
                        {
                            var emptyValue = new Dictionary<int, string>()
                            {
                                { 0, String.Empty },
                            };

                            emptyValue.AddRange(result);

                            return emptyValue;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the main table and its join tables, plus those of the TableSelector entry whose
        /// marker matches. Each table's field definitions are read through a writer object from
        /// DDFactoryWrite. For a duplicate key, the first table's definition wins, so the main
        /// table takes precedence.
        /// </summary>
        public DDtabFelderDef GetFieldDefinitions(string tableMarker = "STD")
        {
            List<string> tables = new List<string>();
            tables.AddRange(GetIncludedTableNames(this.DefaultQueryInfo));

            // This compares with the main marker case-sensitively, while the lookup below ignores
            // case; SingleOrDefault throws when more than one entry has the marker.
            if (!string.Equals(tableMarker, DefaultQueryInfo.TargetTableMarker) && !string.IsNullOrWhiteSpace(tableMarker))
            {
                var tableQueryInfo = TableSelector.SingleOrDefault(x => string.Equals(tableMarker, x.TargetTableMarker, StringComparison.OrdinalIgnoreCase));
                if (tableQueryInfo != null)
                {
                    tables.AddRange(GetIncludedTableNames(tableQueryInfo));
                }
            }

            DDtabFelderDef fieldDefinitions = new DDtabFelderDef();
            foreach (string table in tables)
            {
                IDDWrite ddWrite = DDFactoryWrite.CreateWrite(table, "");
                foreach (KeyValuePair<string, DDfeldDef> entity in ddWrite.fGetFelderDef())
                {
                    if (!fieldDefinitions.ContainsKey(entity.Key))
                    {
                        fieldDefinitions.Add(entity.Key, entity.Value);
                    }
                }
            }

            return fieldDefinitions;
        }

        /// <summary>
        /// Loads the preset columns for the classification, applies their default enabled state,
        /// and caches them in _presetInfo for later searches and updates.
        /// </summary>
        public IEnumerable<PresetColumnInfo> InitializePresetTableFields()
        {
            if (PresetClassification.HasValue)
            {
                _presetInfo = Voreinstellungen.SearchPreset.GetPresetColumns(PresetClassification.Value);
                Voreinstellungen.SearchPreset.ApplyDefaultEnabled(PresetClassification.Value, _presetInfo);
                return _presetInfo;
            }

            return null;
        }

        /// <summary>
        /// Maps each name to its preset id through _presetInfo, matching case-sensitively. Single
        /// throws when a name is missing or appears twice. The ids are then saved as the active
        /// presets.
        /// </summary>
        public DDretBool UpdatePresets(IEnumerable<string> presetNames)
        {
            if (!PresetClassification.HasValue)
            {
                return new DDretBool(false, @"Fehler: PresetClassification ist Leer");
            }

            IList<int> ids = new List<int>();

            foreach (var presetName in presetNames)
            {
                ids.Add(_presetInfo.Single(x => x.FieldName == presetName).Id);
            }

            return SearchPreset.UpdateActivePresetIds(this.PresetClassification.Value, ids);
        }

        public string GetDefaultTableName() => this.DefaultQueryInfo.TableName;

        /// <summary>
        /// Returns null when ShortName is blank; otherwise one pair per tag, saying whether it is
        /// client-dependent, together with its name.
        /// </summary>
        public IEnumerable<(bool, string)> GetUserTags()
        {
            IEnumerable<(bool IsClientDependent, string Label)> result = null;
            if (!string.IsNullOrWhiteSpace(this.ShortName))
            {
                result = DDRTab.DDRhashtag.GetHashTags(this.ShortName).Select(x => (x.IsClientDependent, x.TagName));
            }

            return result;
        }

        #endregion
        #region Methods (virtual)

        /// <summary>
        /// Does nothing by default; derived classes override it to fill Parameters.
        /// </summary>
        public virtual void InitializeParameters()
        {
        }

        /// <summary>
        /// Null means no evaluation query exists, so ObtainEvaluationKeyData returns its
        /// not-implemented message.
        /// </summary>
        protected virtual string GetEvaluationSqlString(int id) => null;

        protected virtual void CorrectSqlSearch(ref string sql, DataRow searchRow, string where, string fields, IEnumerable<string> joins, string orderByColumns)
        {
            // berichtigen Sie die SQL Abfrage, falls notwendig
        }

        /// <summary>
        /// Called once per active preset column by GetPresetSqlFields; a null return is replaced
        /// with a default instance there.
        /// </summary>
        protected virtual PresetAdditionalInfo ApplyPresetCalculationInfo()
            => new PresetAdditionalInfo();

        #endregion
        #region Methods (private)

        /// <summary>
        /// Lowers the name with the current culture's ToLower before the lookup, and throws when
        /// the definition is missing.
        /// </summary>
        private SearchRecordDefinition GetRecordInfo(string fieldName)
        {
            string lowerFieldName = fieldName.ToLower();
            if (!RecordDefinitions.ContainsKey(lowerFieldName))
            {
                throw new ArgumentNullException(fieldName + " wurde nicht in den RecordDefinitions definiert");
            }

            return RecordDefinitions[lowerFieldName];
        }

        private bool IsRecordDefined(string fieldName) => RecordDefinitions.ContainsKey(fieldName.ToLower());

        /// <summary>
        /// Returns the table name followed by the comma-separated JoinTableNames, with empty
        /// entries dropped but not trimmed: "a,b,,c" gives a, b, c, while "a, b" keeps " b" with
        /// its leading space.
        /// </summary>
        private IEnumerable<string> GetIncludedTableNames(TableQueryInfo tableQueryInfo)
        {
            List<string> result = new List<string>()
            {
                tableQueryInfo.TableName,
            };

            if (!String.IsNullOrWhiteSpace(tableQueryInfo.JoinTableNames))
            {
                result.AddRange(tableQueryInfo.JoinTableNames.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            }

            return result;
        }

        /// <summary>
        /// ORs the composite conditions and ANDs the others, each group in parentheses, and ANDs
        /// the two groups together when both exist. For example, OR group [a=1, b=2] and AND group
        /// [c=3] give "(a=1 OR b=2) AND (c=3)", with line breaks before OR and AND. With no
        /// conditions at all, the result is a single space, so SearchRecords writes no WHERE.
        /// </summary>
        private string CreateSqlWhere(IEnumerable<IGrouping<bool, (string Where, bool IsComposite)>> whereGroup)
        {
            // SingleOrDefault cannot throw here, because GroupBy yields at most one group per key.
            IEnumerable<string> compositions = whereGroup.SingleOrDefault(x => x.Key)?.Select(x => x.Where);
            string orString = null;
            if (compositions != null && compositions.Count() > 0)
            {
                orString = string.Join(Environment.NewLine + " OR ", compositions);
                if (!String.IsNullOrWhiteSpace(orString))
                {
                    orString = "(" + orString + ")";
                }
            }

            IEnumerable<string> segregations = whereGroup.SingleOrDefault(x => !x.Key)?.Select(x => x.Where);
            string andString = null;
            if (segregations != null && segregations.Count() > 0)
            {
                andString = string.Join(Environment.NewLine + " AND ", segregations);
                if (!String.IsNullOrWhiteSpace(andString))
                {
                    andString = "(" + andString + ")";
                }
            }

            string orAndDelimiter = String.IsNullOrWhiteSpace(orString) || String.IsNullOrWhiteSpace(andString) ? " " : " AND ";

            return orString + orAndDelimiter + andString;
        }

        /// <summary>
        /// Produces one SQL field entry per active preset column, in the same order; SearchRecords
        /// relies on that order when it finds a column's formatter by position. Each column gets a
        /// fresh info object from ApplyPresetCalculationInfo.
        /// </summary>
        private IEnumerable<PresetSqlFieldInfo> GetPresetSqlFields(ref string sqlFields, IList<string> joins, IEnumerable<PresetColumnInfo> activePresetColumns)
        {
            List<PresetSqlFieldInfo> result = new List<PresetSqlFieldInfo>();


            foreach (PresetColumnInfo presetCol in activePresetColumns)
            {
                var info = this.ApplyPresetCalculationInfo() ?? new PresetAdditionalInfo();
                string defaultGoodsType = info.FeldBedarf;
                PresetSqlFieldInfo item = SearchPreset.GetPresetSqlField(presetCol, ref sqlFields, info.AlleLaeger, info.Kategorie, info.Kategorie2Ael, info.kategorie3Ael, info.PreisKennzeichen, joins, info.RabattProzent, out defaultGoodsType, info.DirekterBedarfLeer, info.LieferantenNummer, info.EinheitColumnName, info.WaehrungsKursColumnName);
                info.FeldBedarf = defaultGoodsType;
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Reads the preset field names for the classification; .Value throws when
        /// PresetClassification is null.
        /// </summary>
        public IEnumerable<string> GetPresetFieldsFromDbAsc() =>
            DDRvesuch.GetPresetsByTypId(this.PresetClassification.Value).Select(x => x.FieldName);
        #endregion

    }

    #region innere Klasse

    /// <summary>
    /// Describes how one search field maps to SQL: its table, its column, an optional custom
    /// condition, its sort order, and whether it filters at all.
    /// </summary>
    internal class SearchRecordDefinition
    {
        /// <summary>
        /// Compared with the main table's name, ignoring case, to decide whether another table's
        /// columns and joins are needed.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// When blank, the search field's own name is used as the SQL column.
        /// </summary>
        public string SqlRecordName { get; set; }

        /// <summary>
        /// When set, it replaces the standard value-based condition and receives the whole search
        /// row.
        /// </summary>
        public Func<DataRow, string> WhereQuery { get; set; }

        public string OrderBy { get; set; }

        /// <summary>
        /// When true, the field adds no condition but can still pull in its table and sort order.
        /// </summary>
        public bool WithoutLogic { get; set; }

        public SearchRecordDefinition(string tableName,
            string sqlRecordName = "",
            Func<DataRow, string> whereQuery = null,
            string orderBy = null,
            bool withoutLogic = false)
        {
            this.TableName = tableName;
            this.WhereQuery = whereQuery;
            this.SqlRecordName = sqlRecordName;
            this.OrderBy = orderBy;
            this.WithoutLogic = withoutLogic;
        }
    }
    #endregion
}
