/*
 * Builds the columns a table shows by merging three layers: column definitions, default values and
 * saved user overrides. Definitions come from the field definitions stored in the DataTable's
 * "EXTPROP_FelderDef" extended property, or from the table's preset columns. Properties marked
 * with DefaultValueAttribute are copied reflectively between column models, and user overrides are
 * copied only where that attribute sets CanUserOverwrite. SetTableColumns drives the merge and
 * leaves two results: the pre-user defaults in table.DefaultColumns and the merged columns in
 * userSettings.TableColumns. SetColumnType maps field data types to control types, and the
 * Transform methods build column models from DataColumns or preset info.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using pelveRel;
using fenvoBex.Models;
using zaldeTra;
using dnView.ViewModels.Informs;
using dnView.ViewModels.Tables;
using solvaFen.Attributes;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Services
{
    internal static class TableColumnService
    {
        /// <summary>
        /// Marks a column whose display index has not been assigned; the renumbering in
        /// SetTableColumns treats only indexes above zero as explicit.
        /// </summary>
        internal const int RegisteredDisplayIndex = -1;
        /// <summary>
        /// Stretch is the value IsRegisteredAlignment reads as "no alignment chosen yet", so
        /// type-based and name-based defaults only replace Stretch.
        /// </summary>
        internal const HorizontalAlignment RegisteredAlignment = HorizontalAlignment.Stretch;
        internal const HorizontalAlignment DefaultAlignment = HorizontalAlignment.Left;

        /// <summary>
        /// The type test is exact equality, so only BaseTabViewModel itself takes the
        /// field-definition branch; every other T, subclasses included, builds from the enabled
        /// preset columns. In the first branch the extended property must hold a DDtabFelderDef,
        /// because the foreach runs over the cast result.
        /// </summary>
        internal static void SetTableColumns<T>(TableModel table, UserSettingsModel userSettings) where T : BaseInformViewModel
        {
            var userDefinedColumns = new List<TableColumnModel>(); // Default columns before user settings are applied
            var tableColumns = new List<TableColumnModel>(); // Columns that are displayed after merging the user settings
            if (typeof(T) == typeof(BaseTabViewModel))
            {
                foreach (var tableColumn in table.DataView.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef)
                {
                    var columnName = tableColumn.Key; // field name
                    var feldDefinition = tableColumn.Value; // column definition
                    // Invisible fields are skipped before anything is built, so they appear in
                    // neither the defaults nor the displayed columns.
                    if (!feldDefinition.fIsVisible())
                        continue;
                    // A fresh column named after the field with DisplayIndex -1; it becomes this
                    // field's entry in table.DefaultColumns.
                    var definedColumn = GetInitializedTableColumn(columnName);
                    var tableColumnModel = new TableColumnModel();
                    var presetColumn = table.Columns.FirstOrDefault(c => c.Name == columnName);
                    if (presetColumn != null)
                    {
                        // A preset column that is disabled removes the field entirely, while an
                        // enabled preset is cloned so its settings drive the column.
                        if (!presetColumn.IsEnabled)
                            continue;
                        tableColumnModel = presetColumn.DeepClone();
                    }
                    else
                    {
                        // Fields without a preset are still offered but start hidden.
                        tableColumnModel = definedColumn.DeepClone();
                        tableColumnModel.IsVisible = false;
                    }
                    // The default entry records the visibility decided above, so resetting to
                    // defaults restores preset visibility.
                    definedColumn.IsVisible = tableColumnModel.IsVisible;
                    SetColumnType(tableColumnModel, feldDefinition);
                    TableFilterService.SetFilter(tableColumnModel, feldDefinition);
                    // Here the working model is the source: blank caption and Stretch alignment
                    // are filled on it, then its attribute-marked values are copied into
                    // definedColumn, except DisplayIndex, which stays -1.
                    AssignDefaultValues(tableColumnModel, definedColumn, table.Name);
                    AssignDefaultFilterValues(tableColumnModel, definedColumn);
                    // Saved overrides are ignored while the settings are newly created; a null
                    // TableColumns list also yields null.
                    var overriddenColumn = !userSettings.AreTableColumnsNewlyCreated ? userSettings.TableColumns?.FirstOrDefault(c => c.Name == columnName) : null;
                    if (overriddenColumn != null)
                    {
                        // User values are applied after the defaults were copied, so definedColumn
                        // keeps the values that existed before the user's changes.
                        AssignUserValues(overriddenColumn, tableColumnModel);
                        AssignUserFilterValues(overriddenColumn, tableColumnModel);
                    }
                    userDefinedColumns.Add(definedColumn);
                    tableColumns.Add(tableColumnModel);
                }
            }
            else
            {
                foreach (var definedColumn in table.Columns.Where(c => c.IsEnabled))
                {
                    var tableColumnModel = GetInitializedTableColumn(definedColumn.Name);
                    // Here the preset column is the source, so its own alignment may be changed
                    // from Stretch; no table name is passed, so no caption is looked up at this
                    // step.
                    AssignDefaultValues(definedColumn, tableColumnModel);
                    // The type is refined only when a DataView exists and its field definitions
                    // contain this column name.
                    if (table.DataView?.Table.ExtendedProperties.ContainsKey("EXTPROP_FelderDef") == true
                        && (table.DataView.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef).ContainsKey(definedColumn.Name))
                    {
                        SetColumnType(tableColumnModel, (table.DataView.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef)[definedColumn.Name]);
                    }
                    // The test uses the preset column's type, not the type SetColumnType may have
                    // just set on tableColumnModel.
                    if (definedColumn.IsEditable && (definedColumn.ColumnType == ControlTypeCode.Numeric || definedColumn.ColumnType == ControlTypeCode.Quantity))
                    {
                        tableColumnModel.InputMask = GetDefaultInputMask(definedColumn);
                    }
                    TableFilterService.SetFilter(tableColumnModel, null);
                    // The copy is taken after type and filter are set, and the next call copies
                    // the looked-up caption and alignment into it, so the stored defaults include
                    // them.
                    var definedColumnCopy = tableColumnModel.DeepClone();
                    AssignDefaultValues(tableColumnModel, definedColumnCopy, table.Name);
                    AssignDefaultFilterValues(tableColumnModel, definedColumnCopy);
                    var overriddenColumn = !userSettings.AreTableColumnsNewlyCreated ? userSettings.TableColumns?.FirstOrDefault(c => c.Name == definedColumn.Name) : null;
                    if (overriddenColumn != null)
                    {
                        AssignUserValues(overriddenColumn, tableColumnModel);
                        AssignUserFilterValues(overriddenColumn, tableColumnModel);
                    }
                    userDefinedColumns.Add(definedColumnCopy);
                    tableColumns.Add(tableColumnModel);
                }
            }
            // Without any explicit display index, number the columns in their order
            if (!tableColumns.Any(tableColumnModel => tableColumnModel.DisplayIndex > 0) && tableColumns.Count > 1)
            {
                // Runs only when no column has DisplayIndex above zero and there are at least two
                // columns; for example three columns at -1, -1, 0 become 0, 1, 2 in list order.
                SetDefaultDisplayIndex(tableColumns);
            }
            table.DefaultColumns = userDefinedColumns;
            userSettings.TableColumns = tableColumns;
        }

        /// <summary>
        /// Action and Icon columns keep their type, and virtual columns always become Text.
        /// Otherwise the first matching type test wins, and if none matches the type stays as it
        /// was. Checkbox alignment becomes Center, and Quantity and numeric alignment become Right,
        /// but only while the alignment is still Stretch. Numeric fields map to Text, not Numeric.
        /// </summary>
        internal static void SetColumnType(TableColumnModel tableColumn, DDfeldDef feldDefinition)
        {
            if (tableColumn.ColumnType == ControlTypeCode.Action || tableColumn.ColumnType == ControlTypeCode.Icon)
            {
                return;
            }
            else if (tableColumn.IsVirtual)
            {
                tableColumn.ColumnType = ControlTypeCode.Text;
            }
            else if (feldDefinition.fIsTypeBoolean())
            {
                tableColumn.ColumnType = ControlTypeCode.Checkbox;
                if (!IsRegisteredAlignment(tableColumn.Alignment))
                {
                    tableColumn.Alignment = HorizontalAlignment.Center;
                }
            }
            else if (feldDefinition.fIsTypeColor())
            {
                tableColumn.ColumnType = ControlTypeCode.Color;
            }
            else if (feldDefinition.fIsTypeDate())
            {
                tableColumn.ColumnType = ControlTypeCode.Date;
            }
            else if (feldDefinition.fIsTypeTime())
            {
                tableColumn.ColumnType = ControlTypeCode.Time;
            }
            else if (feldDefinition.fIsTypeIntList())
            {
                tableColumn.ColumnType = ControlTypeCode.ComboBox;
            }
            else if (feldDefinition.fIsTypeStrList())
            {
                tableColumn.ColumnType = ControlTypeCode.List;
            }
            else if (feldDefinition.fIsTypeInt())
            {
                tableColumn.ColumnType = ControlTypeCode.Quantity;
                if (!IsRegisteredAlignment(tableColumn.Alignment))
                {
                    tableColumn.Alignment = HorizontalAlignment.Right;
                }
            }
            else if (feldDefinition.fIsTypeNumeric())
            {
                tableColumn.ColumnType = ControlTypeCode.Text;
                if (!IsRegisteredAlignment(tableColumn.Alignment))
                {
                    tableColumn.Alignment = HorizontalAlignment.Right;
                }
            }
            else if (feldDefinition.fIsTypeString())
            {
                tableColumn.ColumnType = ControlTypeCode.Text;
            }
        }

        // Return true if the alignment already an explicite type
        private static bool IsRegisteredAlignment(HorizontalAlignment alignment) => alignment != HorizontalAlignment.Stretch;

        /// <summary>
        /// A null, empty or whitespace name throws ArgumentException, so every initialized column
        /// has a usable name to match on.
        /// </summary>
        private static TableColumnModel GetInitializedTableColumn(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName))
            {
                throw new ArgumentException("Name");
            }
            return new TableColumnModel() { Name = columnName, DisplayIndex = RegisteredDisplayIndex };
        }

        /// <summary>
        /// Only properties whose attribute sets CanUserOverwrite are taken from the saved column;
        /// all other values keep their defaults.
        /// </summary>
        private static void AssignUserValues(TableColumnModel sourceTableColumn, TableColumnModel targetTableColumn)
        {
            foreach (var property in typeof(TableColumnModel).GetProperties())
            {
                var userPropertyAttribute = property.GetCustomAttribute<DefaultValueAttribute>();
                if (userPropertyAttribute?.CanUserOverwrite == true)
                {
                    property.SetValue(targetTableColumn, property.GetValue(sourceTableColumn));
                }
            }
        }

        /// <summary>
        /// Both columns need a non-null Filter, since the values are read from and written to the
        /// Filter instances.
        /// </summary>
        private static void AssignUserFilterValues(TableColumnModel sourceTableColumn, TableColumnModel targetTableColumn)
        {
            foreach (var property in typeof(TableColumnFilterModel).GetProperties())
            {
                var userPropertyAttribute = property.GetCustomAttribute<DefaultValueAttribute>();
                if (userPropertyAttribute?.CanUserOverwrite == true)
                {
                    property.SetValue(targetTableColumn.Filter, property.GetValue(sourceTableColumn.Filter));
                }
            }
        }

        /// <summary>
        /// Mutates the source before copying it to the target. A blank caption is looked up only
        /// when a table name is given, and a Stretch alignment becomes Right for names starting
        /// with "ff_" and Left otherwise, so "ff_total" ends up Right. DisplayIndex is excluded, so
        /// the target keeps its own index.
        /// </summary>
        private static void AssignDefaultValues(TableColumnModel sourceTableColumn, TableColumnModel targetTableColumn, string tableName = "")
        {
            if (string.IsNullOrWhiteSpace(sourceTableColumn.Caption) && !string.IsNullOrWhiteSpace(tableName))
            {
                sourceTableColumn.Caption = CaptionService.GetCaptionByColumnName(sourceTableColumn.Name, tableName);
            }
            if (!IsRegisteredAlignment(sourceTableColumn.Alignment))
            {
                sourceTableColumn.Alignment = sourceTableColumn.Name.StartsWith("ff_", StringComparison.InvariantCulture) ? HorizontalAlignment.Right : DefaultAlignment;
            }
            foreach (var property in typeof(TableColumnModel).GetProperties().Where(p => p.Name != "DisplayIndex"))
            {
                var defaultPropertyAttribute = property.GetCustomAttribute<DefaultValueAttribute>();
                if (defaultPropertyAttribute != null)
                {
                    property.SetValue(targetTableColumn, property.GetValue(sourceTableColumn));
                }
            }
        }

        /// <summary>
        /// Yields lazily, so a missing or wrongly typed width or index property fails only when the
        /// sequence is enumerated. The casts require a boxed double for width and a boxed int for
        /// index, and names are lower-cased.
        /// </summary>
        internal static IEnumerable<TableColumnModel> TransformPresetColumnsToTableColumns(IEnumerable<DataColumn> columns)
        {
            foreach (var column in columns)
            {
                var tableColumn = new TableColumnModel(column.ColumnName.ToLower(), column.ExtendedProperties["EXTPROP_S_Caption"] as string, ControlTypeCode.Text)
                {
                    Width = (double)column.ExtendedProperties["EXTPROP_S_Width"],
                    DisplayIndex = (int)column.ExtendedProperties["EXTPROP_S_Index"],
                };
                yield return tableColumn;
            }
        }

        /// <summary>
        /// Copies every attribute-marked filter property regardless of CanUserOverwrite, which
        /// restores the filter defaults.
        /// </summary>
        private static void AssignDefaultFilterValues(TableColumnModel sourceTableColumn, TableColumnModel targetTableColumn)
        {
            foreach (var property in typeof(TableColumnFilterModel).GetProperties())
            {
                var defaultPropertyAttribute = property.GetCustomAttribute<DefaultValueAttribute>();
                if (defaultPropertyAttribute != null)
                {
                    property.SetValue(targetTableColumn.Filter, property.GetValue(sourceTableColumn.Filter));
                }
            }
        }

        /// <summary>
        /// Display indexes follow list position starting at zero. Count and ElementAt are evaluated
        /// each pass, so the sequence has to give the same elements every time it is enumerated.
        /// </summary>
        private static void SetDefaultDisplayIndex(IEnumerable<TableColumnModel> tableColumns)
        {
            for (var i = 0; i < tableColumns.Count(); i++)
            {
                tableColumns.ElementAt(i).DisplayIndex = i;
            }
        }

        /// <summary>
        /// A column counts as a list column only when both the converter name and its parameter are
        /// non-blank.
        /// </summary>
        internal static bool IsListColumn(TableColumnModel columnModel) => !string.IsNullOrWhiteSpace(columnModel.ValueConverterName)
            && !string.IsNullOrWhiteSpace(columnModel.ValueConverterParameter);

        internal static IList<TableColumnModel> TransformPresetInfoToColumns(IEnumerable<PresetColumnInfo> presetInfo)
        {
            var columns = new List<TableColumnModel>();
            foreach (var column in presetInfo)
            {
                // Each column starts as Text with Stretch alignment, so the later defaulting steps
                // still pick its alignment; only field name, caption, default-enabled state and
                // formatter come from the preset info.
                columns.Add(new TableColumnModel(column.FieldName, column.Caption, ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "",
                    true, "", "", false, column.IsDefaultEnabled, true, false, false, false, false, "", column.Formatter));
            }
            return columns;
        }

        /// <summary>
        /// An existing mask is kept. Otherwise Numeric columns get "{999.99}" and all other
        /// columns, which here are Quantity, get "{99999}".
        /// </summary>
        private static string GetDefaultInputMask(TableColumnModel definedColumn)
            => !string.IsNullOrEmpty(definedColumn.InputMask) ? definedColumn.InputMask
            : definedColumn.ColumnType == ControlTypeCode.Numeric ? "{999.99}" : "{99999}";
    }
}
