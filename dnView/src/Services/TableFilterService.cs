/*
 * Turns a free-text search string and per-column filter selections into a DataView RowFilter
 * expression, and sets up and changes the filter settings held on each TableColumnModel. SetFilter
 * for a column decides which kind of filter it supports, and the toggle and activate methods
 * switch filters on and off. UpdateFilter stores the columns that the text search will cover in
 * one static field. Filter reads that field and the column settings to build the expression, so
 * UpdateFilter has to run first for a change in search columns to take effect. The
 * UpdateSelectedIndex overloads then pick the row to keep selected once the view has been
 * filtered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using pelveRel;
using dnI18n;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;

namespace dnView.Services
{
    /// <summary>
    /// Its only state is the static _columnNames, so every table that uses this class shares one
    /// search-column list.
    /// </summary>
    internal static class TableFilterService
    {
        /// <summary>
        /// Search columns as plain names joined by " + ", e.g. "Name + City", or "" when SetFilter
        /// found none; it is null until SetFilter first runs.
        /// </summary>
        private static string _columnNames;

        /// <summary>
        /// Builds the whole expression in one StringBuilder: first the text-search part, then one
        /// test per field filter, all joined with AND. The result is assigned to the view at the
        /// end.
        /// </summary>
        internal static void Filter(string filterText, DataView dataView, IEnumerable<TableColumnModel> tableColumns)
        {
            // Dropping the old filter first means that if building the new expression throws, the
            // view is left unfiltered rather than with the old filter.
            dataView.RowFilter = null;

            var sb = new StringBuilder();

            // The free-text search runs only when the text is non-blank. It also needs either
            // stored search columns or at least one column that declares virtual filter columns.
            // Without either of them, the text search is skipped entirely.
            if (!String.IsNullOrWhiteSpace(filterText) && (!String.IsNullOrWhiteSpace(_columnNames)
                                                           || tableColumns?.Any(x => !String.IsNullOrWhiteSpace(x.VirtualFilterColumns)) == true))
            {
                // The converted columns are written once in front. GetFilteredChunkExpression
                // repeats them before each later word, so every LIKE has its own left side.
                string columns = GetConvertedColumnNames(tableColumns);
                sb.Append(columns);

                // Trimming first keeps a leading or trailing space from pushing a single word into
                // the multi-word branch.
                filterText = GetEscapedFilterText(filterText.Trim());

                // Example with columns C and text "red car": the result is "C LIKE '%red%' AND C
                // LIKE '%car%'", so every word must appear somewhere in the joined column text, in
                // any order.
                if (filterText.Contains(' '))
                {
                    string rowExpression = GetFilteredChunkExpression(filterText, columns);
                    if (!String.IsNullOrWhiteSpace(rowExpression))
                    {
                        sb.Append(rowExpression);
                    }
                }
                else
                {
                    // A single word gives one substring match against the concatenation of all
                    // search columns, e.g. "C LIKE '%red%'".
                    sb.Append(" LIKE '%" + filterText + "%'");
                }
            }

            if (tableColumns != null)
            {
                // The condition reduces to enabled and not virtual, since the second branch also
                // needs !c.IsVirtual, so a virtual column never gets a field-filter term here.
                foreach (TableColumnModel tableColumn in tableColumns.Where(
                                                                            c => c.Filter.IsEnabled &&
                                                                                 ((!c.IsVirtual || (!c.Filter.IsFilterSetToIgnoreStates && !c.IsVirtual)))))
                {
                    string rowExpression = String.Empty;

                    // Boolean columns are told apart by comparing their states list with the two
                    // known lists item by item. A list that matches neither yields no term.
                    if (tableColumn.Filter.IsFieldFilterBoolean && tableColumn.Filter.StatesList != null)
                    {
                        if (AreFilterStateListsEqual(tableColumn.Filter.StatesList, GetBooleanFilterStatesList()))
                        {
                            // With the two-state list, SelectedIndex 1 gives "Col = true" and any
                            // other index gives "Col = false". The lowercase text is the boolean
                            // literal form used in DataView expressions.
                            bool state = tableColumn.Filter.SelectedIndex == 1;
                            rowExpression = tableColumn.Name + " = " + state.ToString().ToLower();
                        }
                        else if (AreFilterStateListsEqual(tableColumn.Filter.StatesList, GetNullableBooleanFilterStatesList()))
                        {
                            // Index 0 of the three-state list is the _tcbkeineangabe entry and
                            // adds no term.
                            if (tableColumn.Filter.SelectedIndex != 0)
                            {
                                if (tableColumn.ValueConverterName == "InverseIntBooleanConverter")
                                {
                                    // The index is shifted down by one and compared as a number:
                                    // index 1 gives "Col = 0" and index 2 gives "Col = 1".
                                    rowExpression = string.Format("{0} = {1}", tableColumn.Name, tableColumn.Filter.SelectedIndex - 1);
                                }
                                else
                                {
                                    // Otherwise index 1 gives "Col = true" and index 2 gives "Col
                                    // = false".
                                    bool state = tableColumn.Filter.SelectedIndex == 1;
                                    rowExpression = tableColumn.Name + " = " + state.ToString().ToLower();
                                }
                            }
                        }
                    }
                    else if (tableColumn.Filter.IsFieldFilterIntList && tableColumn.Filter.IsFieldFilterActive)
                    {
                        // With BaseListCountDownConverter the compared value is index + 1,
                        // otherwise the index itself; e.g. index 2 gives "Col = 3" or "Col = 2".
                        // Index 0 is not skipped here, so an active filter always adds a term.
                        int state = tableColumn.ValueConverterName == "BaseListCountDownConverter"
                                        ? tableColumn.Filter.SelectedIndex + 1
                                        : tableColumn.Filter.SelectedIndex;
                        rowExpression = String.Format("{0} = {1}", tableColumn.Name, state);
                    }
                    else if (tableColumn.Filter.IsFieldFilterStrList && tableColumn.Filter.IsFieldFilterActive
                             && tableColumn.Filter.SelectedIndex != 0 && tableColumn.Filter.SelectedIndex < tableColumn.Filter.StatesList.Count)
                    {
                        // Index 0 is the placeholder that SetFilter inserts, and the bounds check
                        // keeps the lookup inside the list. Single quotes in the chosen item are
                        // doubled, so it's becomes 'it''s'.
                        rowExpression = tableColumn.Name + " = '" + tableColumn.Filter.StatesList[tableColumn.Filter.SelectedIndex]?.Replace("'", "''") + "'";
                    }

                    // AND is written only when something precedes it and this column produced a
                    // term, so a column with no term leaves no dangling operator.
                    sb.Append(sb.Length > 0 && !String.IsNullOrEmpty(rowExpression) ? " AND " + rowExpression : rowExpression);
                }
            }

            // An empty string removes all filtering, so the view shows every row when no part
            // applied.
            dataView.RowFilter = sb.ToString();
        }

        /// <summary>
        /// Keeps the current selection if that row view is still in the filtered view, found by a
        /// linear scan with Equals. Otherwise, and also for a null selection, it falls back to the
        /// first row, or null when the view is empty.
        /// </summary>
        internal static DataRowView UpdateSelectedIndex(DataView dataView, DataRowView selectedRowView)
        {
            bool selectedIndexIsInView = false;
            if (selectedRowView != null)
            {
                foreach (DataRowView rowView in dataView)
                {
                    if (rowView.Equals(selectedRowView))
                    {
                        selectedIndexIsInView = true;
                        break;
                    }
                }
            }

            if (!selectedIndexIsInView)
            {
                selectedRowView = dataView.Count > 0 ? dataView[0] : null;
            }

            return selectedRowView;
        }

        /// <summary>
        /// Matches by comparing every column value of the row, not the row object. When several
        /// rows hold identical values, the first one in view order is returned. Falls back like the
        /// other overload.
        /// </summary>
        internal static DataRowView UpdateSelectedIndex(DataView dataView, DataRow selectedRow)
        {
            if (selectedRow != null)
            {
                foreach (DataRowView rowView in dataView)
                {
                    if (rowView.Row.ItemArray.SequenceEqual(selectedRow.ItemArray))
                    {
                        return rowView;
                    }
                }
            }

            return dataView.Count > 0 ? dataView[0] : null;
        }

        /// <summary>
        /// _columnNames is reset first, so null or empty input clears the search columns. Names not
        /// found in tableColumns are dropped; e.g. ["Name", "Ghost", "City"] with no Ghost column
        /// gives "Name + City".
        /// </summary>
        private static void SetFilter(IEnumerable<string> columnNames, IEnumerable<TableColumnModel> tableColumns = null)
        {
            _columnNames = "";
            if (tableColumns != null && columnNames != null && columnNames.Count() > 0)
            {
                var sb = new StringBuilder();
                foreach (string columnName in columnNames)
                {
                    var foundColumn =
                        tableColumns.FirstOrDefault(c => c.Name == columnName);
                    if (foundColumn != null)
                    {
                        sb.Append(columnName + " + ");
                    }
                }

                if (sb.Length > 0)
                {
                    // TrimEnd removes the trailing " + " left by the loop.
                    _columnNames = sb.ToString().TrimEnd(' ', '+');
                }
            }

        }

        /// <summary>
        /// Columns whose filter is not active get SelectedIndex 0 first. The search columns are
        /// then the enabled, non-virtual ones that are visible with full-text search on, or that
        /// have an active field filter.
        /// </summary>
        internal static void UpdateFilter(IEnumerable<TableColumnModel> tableColumns)
        {
            ClearTableColumnsFilter(tableColumns.Where(c => c.Filter.IsActive == false));
            SetFilter(tableColumns.Where(c => !c.IsVirtual && c.Filter.IsEnabled &&
                                              ((c.IsVisible && c.Filter.IsFullTextSearchActive) || c.Filter.IsFieldFilterActive))
                                  .Select(c => c.Name), tableColumns);
        }

        /// <summary>
        /// Index 0 is the first state, which Filter ignores for three-state boolean and string-list
        /// columns. A two-state boolean column still yields "= false", and an active integer list
        /// still compares against 0 or 1. Null input does nothing.
        /// </summary>
        internal static void ClearTableColumnsFilter(IEnumerable<TableColumnModel> tableColumns)
        {
            if (tableColumns != null)
            {
                foreach (var tableColumn in tableColumns)
                {
                    tableColumn.Filter.SelectedIndex = 0;
                }
            }
        }

        internal static void Clear(TableColumnModel tableColumn)
        {
            tableColumn.Filter.SelectedIndex = 0;
        }

        /// <summary>
        /// Prepares text for a quoted LIKE pattern. Quotes are doubled so the literal does not end
        /// early, and [, ], % and * are wrapped in brackets so LIKE matches them as plain
        /// characters; e.g. "50% off" becomes "50[%] off".
        /// </summary>
        private static string GetEscapedFilterText(string text)
        {
            var sb = new StringBuilder(text.Length);

            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                switch (ch)
                {
                    case '\'':
                        sb.Append("''");
                        break;

                    case ']':
                    case '[':
                    case '%':
                    case '*':
                        sb.Append("[").Append(ch).Append("]");
                        break;

                    default:
                        sb.Append(ch);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Every word after the first gets " AND " plus the column expression before its own LIKE,
        /// and the caller supplies the column expression for the first word. Splitting on single
        /// spaces means two spaces in a row give an empty word and a LIKE '%%' term.
        /// </summary>
        private static string GetFilteredChunkExpression(string filterText, string columnNames)
        {
            var sb = new StringBuilder();

            string[] filterTextChunks = filterText.Split(' ');
            for (int i = 0; i < filterTextChunks.Length; i++)
            {
                sb.Append(" LIKE '%" + filterTextChunks[i] + "%'");
                if (i < filterTextChunks.Length - 1)
                {
                    sb.Append(" AND ").Append(columnNames);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Columns come out in the order of the columns argument, not of _columnNames. A column
        /// with VirtualFilterColumns contributes each name listed there, even when it is not a
        /// stored search column. Any other column counts only if its name is stored.
        /// </summary>
        private static string GetConvertedColumnNames(IEnumerable<TableColumnModel> columns)
        {
            // Splitting on both '+' and space undoes the " + " joining from SetFilter. With no
            // stored names the list is empty.
            List<string> columnList = _columnNames?.Split(new[] { '+', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList() ?? new List<string>();
            string formattedColumns;

            if (columns != null)
            {
                var columnListConverted = new List<string>();
                foreach (var column in columns)
                {
                    if (!String.IsNullOrWhiteSpace(column.VirtualFilterColumns))
                    {
                        var virtualColumnList = column.VirtualFilterColumns.Split(new[] { '+', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string virtualColumn in virtualColumnList)
                        {
                            columnListConverted.Add(ConvertColumnForSearchExpression(virtualColumn));
                        }
                    }
                    else if (columnList.Contains(column.Name))
                    {
                        columnListConverted.Add(ConvertColumnForSearchExpression(column.Name, column.ColumnType));
                    }
                }

                formattedColumns = String.Join(" + ", columnListConverted);
            }
            else
            {
                // Without a column list the stored names use the default type, so none gets the
                // ISNULL wrapper.
                formattedColumns = String.Join(" + ", columnList.Select(x => ConvertColumnForSearchExpression(x)));
            }

            return formattedColumns;
        }

        /// <summary>
        /// The brackets allow names with spaces or symbols. Converting to System.String lets
        /// non-text columns be joined with + and matched by LIKE; e.g. "Convert([Price],
        /// System.String)".
        /// </summary>
        private static string ConvertColumnForSearchExpression(string columnName, ControlTypeCode typeCode = ControlTypeCode.Unknown)
        {
            string convertedName = "Convert([" + columnName + "], System.String)";
            if (typeCode == ControlTypeCode.ImageUri)
            {
                // For ImageUri columns, ISNULL turns a null value into an empty string before it
                // is joined with the others.
                convertedName = "ISNULL(" + convertedName + ", '')";
            }

            return convertedName;
        }

        /// <summary>
        /// A new list is returned on every call. The order matters because Filter compares lists by
        /// position and reads index 0 as no filter, 1 as true and 2 as false.
        /// </summary>
        internal static List<string> GetNullableBooleanFilterStatesList()
        {
            return new List<string>()
                   {
                       Resources._tcbkeineangabe
                       , Resources._tcbja
                       , Resources._tcbnein
                   };
        }

        /// <summary>
        /// Two-state variant; Filter maps index 1 to true and every other index to false.
        /// </summary>
        internal static List<string> GetBooleanFilterStatesList()
        {
            return new List<string>()
                   {
                       Resources._tcbja
                       , Resources._tcbnein
                   };
        }

        /// <summary>
        /// Compares position by position with ordinal string equality, and lists of different
        /// length are unequal at once. A null list throws, which is why Filter checks StatesList
        /// first.
        /// </summary>
        internal static bool AreFilterStateListsEqual(List<string> list, List<string> compareList)
        {
            if (list.Count != compareList.Count)
            {
                return false;
            }

            for (int i = 0; i < compareList.Count; i++)
            {
                if (list[i] != compareList[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the filter flags and states list for a column from its ColumnType. Date, Time and
        /// UnknownWithList get no filter kind, and neither does any type the switch does not name.
        /// </summary>
        internal static void SetFilter(TableColumnModel tableColumn, DDfeldDef feldDefinition)
        {
            switch (tableColumn.ColumnType)
            {
                case ControlTypeCode.Unknown:
                case ControlTypeCode.String:
                case ControlTypeCode.Uri:
                    tableColumn.Filter.IsFullTextSearchAllowed = true;
                    // Full-text search starts active only for visible columns.
                    tableColumn.Filter.IsFullTextSearchActive = tableColumn.IsVisible;
                    break;

                case ControlTypeCode.CheckBox:
                    tableColumn.Filter.IsFieldFilterAllowed = true;
                    tableColumn.Filter.IsFieldFilterBoolean = true;
                    break;

                case ControlTypeCode.ComboBox:
                    tableColumn.Filter.IsFullTextSearchAllowed = true;
                    tableColumn.Filter.IsFullTextSearchActive = tableColumn.IsVisible;
                    break;

                case ControlTypeCode.ImageUri:
                    tableColumn.Filter.IsFullTextSearchAllowed = true;
                    tableColumn.Filter.IsFullTextSearchActive = tableColumn.IsVisible;
                    break;

                case ControlTypeCode.IntList:
                    tableColumn.Filter.IsFieldFilterAllowed = true;
                    tableColumn.Filter.IsFieldFilterIntList = true;
                    break;

                case ControlTypeCode.StringList:
                    tableColumn.Filter.IsFieldFilterAllowed = true;
                    tableColumn.Filter.IsFieldFilterStrList = true;

                    string[] stringList;
                    // A list named by ValueConverterParameter takes precedence over the field
                    // definition's eStrList. With neither, StatesList stays as it was.
                    if (!String.IsNullOrWhiteSpace(tableColumn.ValueConverterParameter) &&
                        DDlistCap.TryGetListCap(tableColumn.ValueConverterParameter, out stringList))
                    {
                        tableColumn.Filter.StatesList = stringList.ToList();
                    }
                    else if (feldDefinition != null)
                    {
                        tableColumn.Filter.StatesList = (List<string>)feldDefinition.eStrList.Clone();
                    }

                    // The _tcbkeineangabe entry goes to index 0 unless it is already there. Index
                    // 0 then always means no filter in Filter, and repeated calls do not add it
                    // twice.
                    if(tableColumn.Filter.StatesList?.Count > 0 && tableColumn.Filter.StatesList.First() != Resources._tcbkeineangabe)
                    {
                        tableColumn.Filter.StatesList.Insert(0, Resources._tcbkeineangabe);
                    }

                    break;

                case ControlTypeCode.Date:
                    break;

                case ControlTypeCode.Time:
                    break;

                case ControlTypeCode.UnknownWithList:
                    break;
            }

            // This runs after the switch, so a boolean column always ends up with the three-state
            // list. For other columns except StringList ones, a list from the converter parameter
            // replaces whatever the switch set, and that replacement has no "no entry"
            // item.
            if (tableColumn.Filter.IsFieldFilterBoolean)
            {
                tableColumn.Filter.StatesList = GetNullableBooleanFilterStatesList();
            }
            else if (!tableColumn.Filter.IsFieldFilterStrList)
            {
                string[] stringList;
                if (!String.IsNullOrWhiteSpace(tableColumn.ValueConverterName) && !String.IsNullOrWhiteSpace(tableColumn.ValueConverterParameter) &&
                    DDlistCap.TryGetListCap(tableColumn.ValueConverterParameter, out stringList))
                {
                    tableColumn.Filter.StatesList = stringList.ToList();
                }
            }
        }

        /// <summary>
        /// Full-text search takes priority: the field filter is toggled only for columns that do
        /// not allow full-text search. A column that allows neither is left unchanged.
        /// </summary>
        internal static void ToggleFilterActivity(TableColumnModel tableColumn)
        {
            if (tableColumn.Filter.IsFullTextSearchAllowed)
            {
                tableColumn.Filter.IsFullTextSearchActive = !tableColumn.Filter.IsFullTextSearchActive;
            }
            else if(tableColumn.Filter.IsFieldFilterAllowed)
            {
                tableColumn.Filter.IsFieldFilterActive = !tableColumn.Filter.IsFieldFilterActive;
            }
        }

        internal static void DeactivateFieldFilter(TableColumnModel tableColumn)
        {
            tableColumn.Filter.IsFieldFilterActive = false;
        }

        internal static void ActivateFieldFitler(TableColumnModel tableColumn)
        {
            tableColumn.Filter.IsFieldFilterActive = true;
        }

        /// <summary>
        /// Makes the column an active boolean field filter. Unless filterState is Enable, the
        /// enum's numeric value becomes SelectedIndex; Enable keeps the current selection.
        /// StatesList is not set here, and a null column does nothing.
        /// </summary>
        internal static void ActivateBooleanFilter(TableColumnModel tableColumn, BooleanFilterState filterState = BooleanFilterState.Undefined)
        {
            if (tableColumn != null)
            {
                tableColumn.Filter.IsFieldFilterBoolean = true;
                tableColumn.Filter.IsFieldFilterAllowed = true;
                tableColumn.Filter.IsFieldFilterActive = true;

                if (filterState != BooleanFilterState.Enable)
                {
                    tableColumn.Filter.SelectedIndex = (int)filterState;
                }
            }
        }
    }
}
