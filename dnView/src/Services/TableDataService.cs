/*
 * Builds and changes the DataTables behind the views. These include rows and views that exist only
 * in memory, typed from control, search or column models, that carry their field-definition
 * collection in the table's EXTPROP_FelderDef extended property. Control-based columns come from
 * CreateDataColumn, which derives the DataColumn type from the control type and pairs it with a
 * DDfeldDef, while GetValidRowControls drops controls that hold no data. A selection column named
 * xselect marks chosen rows; the count, get and set helpers throw unless AppendSelectionColumn ran
 * first. Further helpers sum columns, copy rows, write default and filter values into a row and
 * show status text that clears itself after a delay.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using Resources = dnI18n.Properties.Resources;

namespace dnView.Services
{
    internal static class TableDataService
    {
        #region Summen

        internal static void Sum(TableModel table, string columnName)
        {
            try
            {
                // Compute sums only the rows that pass the view's RowFilter, so the sum matches
                // what the view shows. With no matching rows Compute returns DBNull rather than 0.
                // An unknown column or an expression Compute cannot evaluate throws, and the sum
                // then falls back to 0.
                table.ColumnSum = table.DataView.Table.Compute("Sum(" + columnName + ")", table.DataView.RowFilter);
            }
            catch (Exception ex)
            {
                // Summe kann nicht berechnet werden
                table.ColumnSum = 0;
            }
        }

        #endregion

        #region Datenzeilenmanipulationen

        /// <summary>
        /// Returns the single row of a new in-memory table whose columns come from the controls.
        /// Column names and field-definition keys are both the lowercased control name, so each
        /// control's data and definition are found by the same key.
        /// </summary>
        internal static DataRow CreateVirtualDataRowBasedOnControlModels(IEnumerable<ControlModel> controls)
        {
            var dt = new DataTable();
            var feldDef = new pelveRel.DDtabFelderDef();

            // Controls inside a layout group, or any other container, become flat columns of the
            // same table. The container itself gets no column.
            foreach (ControlModel c in controls.GetValidRowControls())
            {
                // A control counts as a container when it is a layout group or has children. Only
                // one level is flattened: a child that is itself a group gets its own column
                // rather than its children's.
                if (c.ControlType == ControlTypeCode.LayoutGroup || c.Controls?.Count > 0)
                {
                    foreach (ControlModel child in c.Controls.GetValidRowControls())
                    {
                        dt.Columns.Add(CreateDataColumn(child.ControlType,
                                                        child.Name,
                                                        child.Caption,
                                                        child.ReferenceTableName,
                                                        child.DefaultValue,
                                                        out pelveRel.DDfeldDef returnedFeldDef));
                        // Group children are keyed by their lowercased name, like the top-level
                        // controls below, so the key matches the lowercased column name.
                        feldDef.Add(child.Name.ToLower(), returnedFeldDef);
                    }

                    continue;
                }

                // Names are lowercased before Columns.Add, so two controls whose names differ only
                // in case collide and Add throws DuplicateNameException.
                dt.Columns.Add(CreateDataColumn(c.ControlType, c.Name, c.Caption, c.ReferenceTableName, c.DefaultValue, out pelveRel.DDfeldDef retrunedFeldDef2));
                feldDef.Add(c.Name.ToLower(), retrunedFeldDef2);
            }

            //neue zeile hinzufügen
            var tempRow = dt.NewRow();
            // The row is added and then accepted, so it starts in the Unchanged state and later
            // edits show as Modified rather than Added.
            dt.Rows.Add(tempRow);
            tempRow.AcceptChanges();

            //neue tabelle hat FelderDef noch nicht
            dt.ExtendedProperties.Add("EXTPROP_FelderDef", feldDef);
            // The field definitions remain reachable from the returned row through row.Table and
            // the EXTPROP_FelderDef property.
            return tempRow;
        }

        /// <summary>
        /// Builds a one-row search table: one column per search control, one per child of each
        /// group, and one for every composite field not already present.
        /// </summary>
        internal static DataRow CreateSearchRowWithAdaptedModels(IEnumerable<CompositeSearchModel> compositeModels
                                                               , IEnumerable<BaseDataColumnModel> searchModels
                                                               , UserSettingsModel settings)
        {
            if (searchModels == null)
            {
                throw new ArgumentException("searchModels is null");
            }

            // Composite models are stored in the settings only when none are stored yet. The
            // passed models are still used for the columns below either way.
            if (settings.CompositeSearchModels == null)
            {
                settings.CompositeSearchModels = compositeModels?.ToList();
            }

            DataTable dt = new DataTable();
            foreach (BaseDataColumnModel searchModel in searchModels)
            {
                 // Plain search controls give one column each and groups give one per child.
                 // Models of any other type add no column.
                 if (searchModel is SearchControlModel controlModel)
                 {
                     dt.Columns.Add(GetDataColumnFromSearchModel(controlModel));
                     continue;
                 }
                 if (searchModel is GroupSearchControlModel groupModel)
                 {
                     // A group with a null or empty child list throws, so every search group must
                     // carry controls.
                     if (groupModel.SearchModels == null || groupModel.SearchModels.Count() == 0)
                     {
                         throw new ArgumentException(groupModel.Name + " beinhaltet keine Controls");
                     }
                     else
                     {
                         foreach (SearchControlModel searchControl in groupModel.SearchModels)
                         {
                             dt.Columns.Add(GetDataColumnFromSearchModel(searchControl));
                         }
                     }
                 }
            }

            if (compositeModels != null)
            {
                foreach (CompositeSearchModel compositeModel in compositeModels)
                {
                    var fn = compositeModel.CompositeSearchFields;
                    foreach (string xFeldname in fn)
                    {
                        // The Contains check keeps a field shared by several composites, or
                        // already added by a search control, from getting a second column. New
                        // ones are built from a model carrying just the field name.
                        if (!dt.Columns.Contains(xFeldname))
                        {
                            dt.Columns.Add(GetDataColumnFromSearchModel(new SearchControlModel(xFeldname, "", 0, "", null, null, null, null, false)));
                        }
                    }
                }
            }
            // Unlike the virtual control row, the search row is not accepted and stays in the
            // Added state.
            var row = dt.NewRow();
            dt.Rows.Add(row);
            return row;
        }

        private static DataColumn GetDataColumnFromSearchModel(SearchControlModel searchModel)
        {
            if (string.IsNullOrWhiteSpace(searchModel.Name))
            {
                throw new ArgumentNullException("Name des SearchControlModels ist leer!");
            }
            // Every column starts as a string. The switch below retypes foreign keys, decimals,
            // check boxes and dates, and gives each a non-null default, so an untouched search
            // field reads as 0, false, a range with both ends null or an empty string.
            var dc = new DataColumn(searchModel.Name, typeof(string))
            {
                Caption = string.IsNullOrWhiteSpace(searchModel.Caption) ?
                          CaptionService.GetCaptionByColumnName(searchModel.Name) : searchModel.Caption
            };
            switch (searchModel.ControlType)
            {
                case ControlTypeCode.ForeignKeyList:
                    dc.DataType = typeof(int);
                    dc.DefaultValue = 0;
                    break;

                case ControlTypeCode.Decimal:
                    dc.DataType = typeof(decimal);
                    dc.DefaultValue = 0M;
                    break;

                case ControlTypeCode.CheckBox:
                    dc.DataType = typeof(bool);
                    dc.DefaultValue = false;
                    break;

                case ControlTypeCode.DateTime:
                    dc.DataType = typeof(DateTimeRange);
                    dc.DefaultValue = new DateTimeRange(null, null);
                    break;

                default:
                    dc.DefaultValue = string.Empty;
                    break;
            }
            return dc;
        }

        /// <summary>
        /// Copies the row into a fresh clone of referenceTable's schema, or of its own table when
        /// none is given. The copy lives alone in that new table, and AcceptChanges leaves it
        /// Unchanged whatever state the source had. A null row is returned as null.
        /// </summary>
        internal static DataRow CreateCopy(this DataRow dataRow, DataTable referenceTable = null)
        {
            if (dataRow != null)
            {
                var dt = referenceTable?.Clone() ?? dataRow.Table.Clone();
                dt.ImportRow(dataRow);
                dataRow = dt.Rows[0];
                dataRow.AcceptChanges();
            }
            return dataRow;
        }

        #endregion Datenzeilenmanipulationen

        #region Ansichtsmanipulationen

        /// <summary>
        /// Returns the default view over an empty table built from the enabled column models, or
        /// only the visible ones when includeOnlyVisible is set. Known fields take their definition
        /// and type from fieldDefinitions; unknown ones are built like control columns.
        /// </summary>
        internal static DataView CreateVirtualDataView(DDtabFelderDef fieldDefinitions, IEnumerable<TableColumnModel> columnModels, bool includeOnlyVisible = false)
        {
            if (fieldDefinitions == null)
            {
                throw new ArgumentNullException("fieldDefinitions");
            }
            if (columnModels == null)
            {
                throw new ArgumentNullException("columnModels");
            }
            var dt = new DataTable();
            var feldDef = new pelveRel.DDtabFelderDef();

            foreach (TableColumnModel column in columnModels.Where(x => x.IsEnabled && (!includeOnlyVisible || x.IsVisible)))
            {
                var columnName = column.Name.ToLower();
                // The lowercased name is looked up. Single then searches case-insensitively and
                // throws when two keys differ only in case.
                if (fieldDefinitions.ContainsKey(columnName))
                {
                    //from db
                    var fieldDef = fieldDefinitions.Single(x => string.Equals(columnName, x.Key, StringComparison.OrdinalIgnoreCase));
                    feldDef.Add(fieldDef.Key, fieldDef.Value);
                    // The column takes the definition's own key as its name, and its caption falls
                    // back to CaptionService when the model has none.
                    var col = new DataColumn(fieldDef.Key)
                    {
                        Caption = string.IsNullOrWhiteSpace(column.Caption) ?
                                  CaptionService.GetCaptionByColumnName(columnName) : column.Caption
                    };

                    //type muss auch gesetzt werden, z. B. bei fehlender Tabellendefinition
                    if (fieldDef.Value.fIsTypeBoolean())
                    {
                        col.DataType = typeof(bool);
                    }
                    else if (fieldDef.Value.fIsTypeDate())
                    {
                        col.DataType = typeof(DateTime);
                    }
                    else if (fieldDef.Value.fIsTypeDecimal())
                    {
                        col.DataType = typeof(decimal);
                    }
                    else if (fieldDef.Value.fIsTypeNumeric())
                    {
                        col.DataType = typeof(int);
                    }
                    else if (fieldDef.Value.fIsTypeString() || fieldDef.Value.fIsTypeText())
                    {
                        col.DataType = typeof(string);
                    }
                    // The type checks run in order and the first match wins. A definition matching
                    // none of them leaves the column with the DataColumn default of string.
                    dt.Columns.Add(col);
                }
                else
                {
                    // manually create DataColumnn
                    var col = CreateDataColumn(column.ColumnType, column.Name, column.Name, "", null, out pelveRel.DDfeldDef fieldDef);
                    // This key is lowercased to match the DataColumn name.
                    feldDef.Add(columnName, fieldDef);
                    dt.Columns.Add(col);
                }
            }

            dt.ExtendedProperties.Add("EXTPROP_DbTabName", "Virtual");
            dt.ExtendedProperties.Add("EXTPROP_FelderDef", feldDef);

            return dt.DefaultView;
        }

        /// <summary>
        /// Buttons and headings carry no data, nor does a caption (a group box without children, a
        /// LabelHeight). Leaving them out keeps columns from being made for them. A label is a
        /// column: the forms write the text it shows into the row.
        /// </summary>
        private static IEnumerable<ControlModel> GetValidRowControls(this IEnumerable<ControlModel> controls)
        {
            foreach (var control in controls)
            {
                //Überschriften sind keine richtige Daten und müssen daher abgefangen werden,
                //damit nicht ungültige DataRows entstehen
                switch (control.ControlType)
                {
                    case ControlTypeCode.Button:
                    case ControlTypeCode.Heading:
                    case ControlTypeCode.LabelHeight:
                    // The when clause skips only group boxes without children; a group box with
                    // children falls to default and is kept.
                    case ControlTypeCode.GroupBox when !(control.Controls?.Count > 0):
                        continue;

                    default:
                        yield return control;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a control type to a lowercased, typed DataColumn plus a DDfeldDef. The definition
        /// starts with valtyp C and length 25, and the switch replaces it for foreign keys,
        /// decimals, check boxes, dates, time entries and editable collections.
        /// </summary>
        private static DataColumn CreateDataColumn(ControlTypeCode typeCode, string name, string caption, string referenceTableName, object defaultValue, out pelveRel.DDfeldDef feld)
        {
            var column = new DataColumn
            {
                ColumnName = name.ToLower(),
                Caption = caption,
                DataType = typeCode.ToDataType()
            };
            feld = new pelveRel.DDfeldDef
                       (valtyp: "C",
                       lange: 25,
                       dec: 0,
                       scale: 0,
                       idTabFelder: 0,
                       ddtyp: "",
                       tablenext: false,
                       seqNumber: 0,
                       pfNumber: -1,
                       visible: false,
                       ignore: false,
                       isPflicht: false,
                       isNullAllowed: false,
                       refTabName: "",
                       inputOnlyDropDown: false,
                       isSecondaryInput: false,
                       inputMask: "",
                       alternateDisplayName: "",
                       eventNumber: -1,
                       keyboardUppercaseOnlyAllowed: false);

            // Layout groups, headings, text areas and all other types keep the starting C
            // definition and the column's own default.
            switch (typeCode)
            {
                case ControlTypeCode.ForeignKeyList:
                    feld = new pelveRel.DDfeldDef
                              ("I",
                               20,
                               dec: 0,
                               scale: 0,
                               idTabFelder: 0,
                               ddtyp: "",
                               false,
                               0,
                               pfNumber: -1,
                               visible: false,
                               false,
                               false,
                               false,
                               referenceTableName,
                               false,
                               isSecondaryInput: false,
                               inputMask: "",
                               alternateDisplayName: "",
                               eventNumber: -1,
                               keyboardUppercaseOnlyAllowed: false);
                    // Foreign-key columns default to 0, and the reference table name is the only
                    // field the definition takes from the caller.
                    column.DefaultValue = 0;
                    break;

                case ControlTypeCode.Decimal:
                    feld = new pelveRel.DDfeldDef
                              ("N",
                               20,
                               5,
                               scale: 0,
                               idTabFelder: 0,
                               ddtyp: "",
                               false,
                               0,
                               pfNumber: -1,
                               visible: false,
                               false,
                               false,
                               false,
                               refTabName: "",
                               false,
                               isSecondaryInput: false,
                               inputMask: "99999999999999999999.99999",
                               alternateDisplayName: "",
                               eventNumber: -1,
                               keyboardUppercaseOnlyAllowed: false);

                    column.DefaultValue = 0.00M;
                    break;

                case ControlTypeCode.CheckBox:
                    column.DefaultValue = false;
                    feld = new pelveRel.DDfeldDef
                              ("L",
                               0,
                               0,
                               scale: 0,
                               idTabFelder: 0,
                               ddtyp: "",
                               false,
                               0,
                               -1,
                               false,
                               false,
                               false,
                               false,
                               "",
                               false,
                               isSecondaryInput: false,
                               inputMask: "",
                               alternateDisplayName: "",
                               eventNumber: -1,
                               keyboardUppercaseOnlyAllowed: false);
                    break;

                case ControlTypeCode.DateTime:
                case ControlTypeCode.SearchDateTimePicker:
                    // DateTime.Now.Date is read once when the column is built, so every row later
                    // added to that table defaults to that same day.
                    column.DefaultValue = DateTime.Now.Date;
                    feld = new pelveRel.DDfeldDef
                              ("D",
                                    0,
                                    0,
                                    scale: 0,
                                    idTabFelder: 0,
                                    ddtyp: "",
                                    false,
                                    0,
                                    pfNumber: -1,
                                    visible: false,
                                    false,
                                    false,
                                    false,
                                    "",
                                    false,
                                    isSecondaryInput: false,
                                    inputMask: "",
                                    alternateDisplayName: "",
                                    eventNumber: -1,
                                    keyboardUppercaseOnlyAllowed: false);
                    break;

                case ControlTypeCode.TimeEntry:
                    feld = new pelveRel.DDfeldDef
                              ("C",
                                4,
                                0,
                                scale: 0,
                                idTabFelder: 0,
                                ddtyp: "ZEIT",
                                false,
                                0,
                                pfNumber: -1,
                                visible: false,
                                false,
                                false,
                                false,
                                "",
                                false,
                                false,
                                "99:99",
                                "",
                                eventNumber: -1,
                                keyboardUppercaseOnlyAllowed: false);
                    // Time entries are four characters under the 99:99 mask, with a default of
                    // 0000.
                    column.DefaultValue = "0000";
                    break;

                case ControlTypeCode.EditableCollection:
                    feld = new pelveRel.DDfeldDef
                              ("M",
                              -1,
                              0,
                              scale: 0,
                              idTabFelder: 0,
                              ddtyp: "",
                              false,
                              0,
                              pfNumber: -1,
                              visible: false,
                              false,
                              false,
                              false,
                              "",
                              false,
                              isSecondaryInput: false,
                              inputMask: "",
                              alternateDisplayName: "",
                              eventNumber: -1,
                              keyboardUppercaseOnlyAllowed: false);
                    break;

                case ControlTypeCode.LayoutGroup:
                    //NOP
                    break;

                case ControlTypeCode.Heading:
                    //NOP
                    break;

                case ControlTypeCode.Textarea:
                    break;

                default:
                    //Text
                    break;
            }

            // A supplied default replaces the type default only when its runtime type equals the
            // column type exactly. Example: an int 5 given for a decimal column is ignored and the
            // column keeps 0.00M.
            if (defaultValue != null)
            {
                if (defaultValue.GetType() == column.DataType)
                {
                    column.DefaultValue = defaultValue;
                }
            }

            return column;
        }

        /// <summary>
        /// Setzt die Werte der ControlModels als Standardwert in die DataRow
        /// </summary>
        /// <param name="row"></param>
        /// <param name="viewControls"></param>

        #endregion Ansichtsmanipulationen

        #region Standardwert-Manipulationen

        internal static void SetDefaultValuesToDataRow(DataRow row, IList<ControlModel> viewControls)
        {
            // Only non-null defaults are written. Layout groups and other containers pass their
            // children's defaults down, and a group with no children is handled like a normal
            // control.
            foreach (ControlModel control in viewControls)
            {
                // Only one level of children is read. A parent with children has its own default
                // skipped, and each child's default is written to the column with the child's
                // name.
                if (control.Controls?.Count > 0)
                {
                    //group-children
                    control.Controls
                           .Where(x => x.DefaultValue != null)
                           .ToList()
                           .ForEach(y => SetValueToDataRow(row, y.Name, y.DefaultValue));
                    continue;
                }
                if (control.DefaultValue != null)
                {
                    SetValueToDataRow(row, control.Name, control.DefaultValue);
                }
            }
        }

        private static void SetValueToDataRow(DataRow row, string name, object value)
        {
            row.BeginEdit();
            // BeginEdit and EndEdit wrap the single assignment, so the edit is committed at once.
            // A name with no matching column makes the indexer throw ArgumentException.
            row[name] = value;
            row.EndEdit();
        }

        /// <summary>
        /// Hole Zeileninhalt aller lookupfähigen Felder und gebe es als Dictionary zurück
        /// </summary>
        /// <param name="lookupList"></param>
        /// <param name="lookupRow"></param>
        /// <returns></returns>
        internal static Dictionary<string, object> GetValidLookupValuesFromDataRow(IEnumerable<ControlModel> lookupList, DataRow lookupRow, bool onlyLookupableColumns = false)
        {
            if (onlyLookupableColumns)
            {
                // With onlyLookupableColumns set, ControlModelService narrows the list before any
                // column is read.
                lookupList = ControlModelService.GetLookupableControlModels(lookupList);
            }
            var result = new Dictionary<string, object>();
            foreach (var controlModel in lookupList)
            {
                var cName = controlModel.Name.ToLower();
                // Names are lowercased to match the column names. Missing columns and empty fields
                // are left out, and two models with the same lowercased name make Add throw.
                if (lookupRow.ContainsColumn(cName) && !lookupRow.IsFieldEmpty(cName))
                {
                    result.Add(cName, lookupRow[cName]);
                }
            }
            return result;
        }

        #endregion Standardwert-Manipulationen

        #region Selektionsspalte

        internal static void AppendSelectionColumn(TableModel table) => AppendSelectionColumn(table.DataView.Table);
        /// <summary>
        /// xselect is an int column with default 0, so rows already in the table and rows added
        /// later start as 0. Adding it twice throws DuplicateNameException.
        /// </summary>
        internal static void AppendSelectionColumn(DataTable table) => table.Columns.Add(new DataColumn("xselect", typeof(int)) { DefaultValue = 0 });

        /// <summary>
        /// Without a name the xselect column is removed, and Remove throws when the column is not
        /// there.
        /// </summary>
        internal static void RemoveSelectionColumn(DataTable table, string selectionName = null) => table.Columns.Remove(selectionName ?? "xselect");

        internal static bool TableContainsSelectionColumn(TableModel table) => TableContainsSelectionColumn(table.DataView.Table);
        internal static bool TableContainsSelectionColumn(DataTable dt) => dt.Columns.Contains("xselect");

        /// <summary>
        /// Ermittelt die Anzahl der ausgewählten Zeilen in einer Tabelle
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filter">Nur Zeilen, die diesen Filter erfüllen, werden gezählt</param>
        /// <returns></returns>
        internal static int GetSelectionColumnCount(TableModel table, Predicate<DataRow> filter = null) => GetSelectionColumnCount(table.DataView.Table, filter);

        /// <summary>
        /// Ermittelt die Anzahl der ausgewählten Zeilen in einer Tabelle
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filter">Nur Zeilen, die diesen Filter erfüllen, werden gezählt</param>
        /// <returns></returns>
        internal static int GetSelectionColumnCount(DataTable dt, Predicate<DataRow> filter = null)
        {
            if (!TableContainsSelectionColumn(dt))
            {
                throw new InvalidOperationException(dt.TableName + " hat kein SelectionColumnName! Siehe DDconst.SelectionColumnName");
            }
            if (dt.Rows.Count > 0)
            {
                // Any nonzero value counts as selected here, whereas GetTableSelectionRows and
                // IsMarkedAsSelected match exactly 1. Example: a row holding 2 is counted here but
                // not returned there.
                var selection = dt.AsEnumerable().Where(x => x.Field<int>("xselect") != 0);

                if (filter != null)
                {
                    // The filter runs after the selection test, so it can only narrow the selected
                    // rows.
                    selection = selection.Where(x => filter(x));
                }

                return selection.Count();
            }
            else
            {
                // An empty table gives 0 without reading any row.
                return 0;
            }
        }

        /// <summary>
        /// Gibt eine Liste der DataRows mit ausgewählten zurück
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        internal static IEnumerable<DataRow> GetSelectedRows(this TableModel table) => GetTableSelectionRows(table.DataView?.Table);

        /// <summary>
        /// Gibt eine Liste der DataRows mit ausgewählten zurück
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        internal static IEnumerable<DataRow> GetTableSelectionRows(DataTable dt)
        {
            if (!TableContainsSelectionColumn(dt))
            {
                throw new InvalidOperationException(dt.TableName + " hat kein SelectionColumnName! Siehe DDconst.SelectionColumnName");
            }

            // The query is deferred: rows are tested when the result is enumerated, so selections
            // changed after the call still show up.
            return dt.AsEnumerable().Where(x => x.Field<int>("xselect") == 1);
        }

        /// <summary>
        /// Writes value into xselect of every row, or only of those the filter accepts. The rows
        /// change in place, so Unchanged rows become Modified.
        /// </summary>
        private static void SetSelection(this DataTable dt, int value, Predicate<DataRow> filter)
        {
            if (!TableContainsSelectionColumn(dt))
            {
                throw new InvalidOperationException(dt.TableName + " hat kein SelectionColumnName! Siehe DDconst.SelectionColumnName");
            }
            if (dt.Rows.Count > 0)
            {
                var selection = dt.AsEnumerable();

                if (filter != null)
                {
                    selection = selection.Where(x => filter(x));
                }

                foreach (DataRow row in selection)
                {
                    row.SetField("xselect", value);
                }
            }
        }

        internal static void SetAllSelectionsToChecked(DataTable dt, Predicate<DataRow> filter = null) => SetSelection(dt, 1, filter);
        internal static void SetAllSelectionsToUnchecked(DataTable dt, Predicate<DataRow> filter = null) => SetSelection(dt, 0, filter);

        internal static bool IsMarkedAsSelected(this DataRow row)
        {
            if (!TableContainsSelectionColumn(row.Table))
            {
                // A table without the selection column means the row is not selected, instead of
                // the exception the other helpers throw.
                return false;
            }

            return row.Field<int>("xselect") == 1;
        }

        #endregion Selektionsspalte

        #region Messages

        internal static void ShowStatusTextShortly(this WindowModel window, string message, int milliSeconds = 3000)
        {
            window.StatusText = message;
            System.Threading.Timer timer = null;
            // The timer fires once, after milliSeconds, on a thread-pool thread; the period is
            // Infinite. It is declared before it is assigned so the callback can dispose its own
            // timer after clearing the text.
            timer = new System.Threading.Timer(obj =>
            {
                window.StatusText = string.Empty;
                timer.Dispose();
            }, null, milliSeconds, System.Threading.Timeout.Infinite);
        }

        internal static void ShowStatusTextShortly(this WindowModel window, UserInfoMessage messageType, int milliSeconds = 3000)
        {
            // Each message type maps to a resource text or a fixed German string. An unlisted
            // value throws ArgumentOutOfRangeException before the status text is touched.
            var message = messageType switch
            {
                UserInfoMessage.Deleted => Resources._t1411_daten_wurden_geloescht,
                UserInfoMessage.Refreshed => "Datensätze aktualisiert",
                UserInfoMessage.NoRefreshNeeded => "Keine Datensätze zu aktualisieren",
                UserInfoMessage.EditModeError => Resources._tsg_236 + ": Bearbeitungsmodus",
                UserInfoMessage.ModificationSaved => "Änderungen gespeichert!",
                UserInfoMessage.NoDataAvailable => Resources._tf1689_2_keine_daten_vorhanden,
                UserInfoMessage.DataAdded => "Datensatz erfolgreich hinzugefügt",
                UserInfoMessage.SaveBefore => "Bitte zuerst speichern",
                UserInfoMessage.Readonly => "Nur Lesezugriff",
                _ => throw new ArgumentOutOfRangeException(nameof(messageType)),
            };

            window.ShowStatusTextShortly(message, milliSeconds);
        }

        #endregion Messages

        #region Filter

        /// <summary>
        /// Applies the filter values to the virtual created row for later DataView Filtering
        /// </summary>
        /// <param name="row">Virtual Row</param>
        /// <param name="filterListe">List of filterable ColumnModels. Inactive Filters shouldn´t be part of it.</param>
        internal static void ApplyFilterValuesToRow(DataRow row, IEnumerable<TableColumnModel> filterListe)
        {
            // Each filter writes at most one value into the row column named after its column
            // model. A filter that is neither a string, boolean nor int list writes nothing.
            foreach (TableColumnModel tblColModel in filterListe)
            {
                TableColumnFilterModel filter = tblColModel.Filter;

                //Handle filter param strings
                if (filter.IsFieldFilterStrList)
                {
                    int index = filter.SelectedIndex;
                    string selectedValue = filter.StatesList.ElementAt(index); //valid index always given in FilterListe
                    // For string-list filters, the text of the selected state itself is written.
                    SetValueToDataRow(row, tblColModel.Name, selectedValue);
                }

                //Handle filter param boolean
                else if (filter.IsFieldFilterBoolean)
                {
                    //BoolFilter
                    if (TableFilterService.AreFilterStateListsEqual(filter.StatesList, TableFilterService.GetBooleanFilterStatesList()))
                    {
                        // For the plain two-state list, index 1 writes 0 and any other index
                        // writes 1, the reverse of the nullable case below.
                        bool selectedBool = filter.SelectedIndex == 1;

                        //combobox items reihenfolge unterscheiden sich im layout von daten konvertierung, Beispiel: true = indexPos 2, false = indexPos 1
                        SetValueToDataRow(row, tblColModel.Name, selectedBool ? 0 : 1);
                    }
                    //NullableFilter
                    else if (TableFilterService.AreFilterStateListsEqual(filter.StatesList, TableFilterService.GetNullableBooleanFilterStatesList()))
                    {
                        //"alle" ausschließen, da der wert bereits im row gespiegelt ist
                        if (filter.SelectedIndex != 0)
                        {
                            //bei int base converter ist die indexPos in der datenbank immer eins niedeiger gegenüber dem indexPos im layout
                            //Beispiel: true = indexPos 2, false = indexPos 1
                            if (tblColModel.ValueConverterName == "InverseIntBooleanConverter")
                            {
                                // With InverseIntBooleanConverter the value is index minus one:
                                // index 1 writes 0 and index 2 writes 1.
                                SetValueToDataRow(row, tblColModel.Name, filter.SelectedIndex - 1);
                            }
                            else
                            {
                                //combobox layout items reihenfolge unterscheiden sich von daten konvertierung
                                //Beispiel: true = indexPos 2, false = indexPos 1
                                bool selectedBool = filter.SelectedIndex == 1;
                                // Without that converter, index 1 writes 1 and index 2 writes 0.
                                SetValueToDataRow(row, tblColModel.Name, selectedBool ? 1 : 0);
                            }
                        }
                    }
                }

                //Handle filter param ints
                else if (filter.IsFieldFilterIntList)
                {
                    //INTCOUNTDOWN-Converter
                    //beispiel: JobCard (Status)
                    int selectedValue = tblColModel.ValueConverterName == "BaseListCountDownConverter" ? filter.SelectedIndex + 1 : filter.SelectedIndex;
                    // With BaseListCountDownConverter the stored value is one above the index, so
                    // index 0 writes 1. Other int lists store the index itself.
                    SetValueToDataRow(row, tblColModel.Name, selectedValue);
                }
            }
        }

        #endregion Filter
    }
}
