/*
 * Builds WPF controls for the columns of one DataRow from a list of ControlModel layout
 * descriptions, acting as a one-way multi-value converter. Convert unpacks the row, the name of
 * the row property to bind against, and the models, and stores them in instance fields. It then
 * calls GetControlView for each model and each panel child. GetControlView chooses a view from the
 * control type, the column data type and the table's "EXTPROP_FelderDef" column definitions, and
 * binds it through a path such as "Row[ColumnName]". Row counters, a focus flag and TargetName
 * links live in fields that Convert sets before GetControlView reads them. Once every control
 * exists, Convert resolves the TargetName links, flags the last text box and adds drag-and-drop
 * behaviour.
 */
using dnI18n;
using dnView.Controls;
using dnView.Extensions;
using dnView.Factories;
using dnView.Services;
using dnView.Views;
using dnView.Views.UserControls;
using dnView.ViewModels.Suforms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Converters
{
    /// <summary>
    /// Keeps the state of one Convert call in fields, which GetControlView reads and updates.
    /// Because an instance can convert many times, Convert resets the row counters and the target
    /// links each time it starts.
    /// </summary>
    public class DataRowToControlConverter : IMultiValueConverter
    {
        /// <summary>
        /// Name of the property on the binding context that exposes the row. Every binding path is
        /// this name followed by "[column]". The value "LookupRow" also switches on narrower field
        /// widths and hides validation errors.
        /// </summary>
        private string bindableRowPropertyName;
        /// <summary>
        /// Table name of the row. It keys the ExeStart.AppZeitmessung Start/Stop pairs and is null
        /// when the row is null.
        /// </summary>
        private string componentName;
        /// <summary>
        /// Column definitions taken from the table's "EXTPROP_FelderDef" extended property. When
        /// the table has none, this is an empty pelveRel.DDtabFelderDef, so lookups by column name
        /// still run.
        /// </summary>
        private pelveRel.DDtabFelderDef columnDefinitions = null;
        private DataRow row;
        /// <summary>
        /// Columns of the row's table. GetControlView checks model names against them and throws
        /// when a model names a column that is not there.
        /// </summary>
        private DataColumnCollection dataColumns;
        /// <summary>
        /// True once some control owns the initial-focus binding. It starts out true when any model
        /// has IsFocusedOnEdit, which limits the focus binding to the flagged models.
        /// </summary>
        private bool isSetFocus;
        /// <summary>
        /// Running row counts per grid column. GridService.CalculateGridRowIndex uses them to place
        /// models whose Row is unset during one Convert call.
        /// </summary>
        private IList<int> gridRowCountPerGridColumn;
        /// <summary>
        /// Maps a source control to the Id of the control it should target. GetControlView fills it
        /// and Convert resolves it after all controls exist, because a target may be built after
        /// its source.
        /// </summary>
        private System.Collections.Generic.Dictionary<BaseCaptionControlView, string> targetNames = null;
        /// <summary>
        /// Largest Row value among the models. It is the tab-index stride for controls outside the
        /// first grid column.
        /// </summary>
        private int maxRows = 0;

        // Public-Methoden

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Reset on every call so that row counters and target links from an earlier conversion
            // do not leak into this one.
            gridRowCountPerGridColumn = new List<int>();
            targetNames = null;
            List<Control> controls = new List<Control>();
            // If the third value has another type, this yields null, and the result is an empty
            // list rather than an exception.
            IList<ControlModel> controlModels = values[2] as IList<ControlModel>;

            // Needs at least one Column
            if (controlModels != null && controlModels.Count > 0)
            {
                // Checked only when models exist. A blank name throws, because every binding path
                // is prefixed with it.
                bindableRowPropertyName = values[1] as string;
                if (string.IsNullOrWhiteSpace(bindableRowPropertyName))
                    throw new Exception("Es wurde kein Name für die zu bindende DataRow angegeben: Parameter 2 \"bindableRowPropertyName\"");

                // Tracks the text box in the lowest grid row seen so far among top-level controls,
                // so it can be flagged with IsLast at the end.
                BaseCaptionTextBoxView lastControl = null;
                int lastRowIndex = 0;
                // The largest Column index among the models. It is handed to DragAndDropService as
                // gridColumnCount.
                int gridColumnCount = controlModels.Max(c => c.Column);
                maxRows = controlModels.Max(c => c.Row);
                row = values[0] as DataRow;
                // The table name keys the Start/Stop pairs. The outer pair is skipped when the
                // name is blank.
                componentName = row?.Table.TableName;
                if (!string.IsNullOrWhiteSpace(componentName)) ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter");
                // A null row makes this comparison false. No controls are built then, but the
                // drag-and-drop setup below still runs on the empty list.
                if (row?.Table.Columns.Count > 0)
                {
                    dataColumns = row.Table.Columns;

                    // A table without the extended property takes the empty-definition path. Later
                    // lookups then find no definition and fall back to the model's own settings.
                    if (row.Table.ExtendedProperties?.ContainsKey("EXTPROP_FelderDef") == true)
                        columnDefinitions = row.Table.ExtendedProperties["EXTPROP_FelderDef"] as pelveRel.DDtabFelderDef;
                    else
                        columnDefinitions = new pelveRel.DDtabFelderDef();

                    // If any model asks for focus, only those models get the focus binding.
                    // Otherwise the first focusable control gets it.
                    isSetFocus = controlModels.Count(c => c.IsFocusedOnEdit) > 0;
                    foreach (ControlModel controlModel in controlModels)
                    {
                        dynamic controlObject = null;
                        // A model with children becomes a panel in GetControlView, whose type
                        // switch sends any such model to CreatePanel. The children are then placed
                        // according to the kind of panel returned.
                        if (controlModel.Controls?.Count > 0)
                        {
                            controlObject = GetControlView(controlModel);

                            // In an ItemsControl each child is followed by a ControlSeparator, the
                            // last child included, so children A and B give the items A,
                            // separator, B, separator. Children get no computed row, since
                            // needsGridRowIndex is false.
                            if (controlObject is ItemsControl itemsControl)
                            {
                                foreach (ControlModel cModel in controlModel.Controls)
                                {
                                    if (GetControlView(cModel, false) is UIElement control)
                                    {
                                        itemsControl.Items.Add(control);
                                        itemsControl.Items.Add(new ControlSeparator());
                                    }
                                }

                                controls.Add(controlObject);
                            }
                            else if (controlObject is HorizontalWrapPanel horizontalWrapPanel)
                            {
                                // Wrap-panel children take the parent's Row before they are
                                // created. With needsGridRowIndex false, that preset row is what
                                // lets grid properties still be applied to them.
                                foreach (ControlModel cModel in controlModel.Controls)
                                {
                                    cModel.Row = controlModel.Row;
                                    if (GetControlView(cModel, false) is UIElement control)
                                    {
                                        horizontalWrapPanel.WrapPanel.Children.Add(control);
                                        horizontalWrapPanel.WrapPanel.Children.Add(new ControlSeparator());
                                    }
                                }

                                controls.Add(controlObject);
                            }
                            else if (controlObject != null)
                            {
                                // Any other panel is added as it is. Children after the first are
                                // built and added as separate top-level controls beside it, and
                                // the first child is skipped here.
                                controls.Add(controlObject);
                                if (controlModel.Controls.Count > 1)
                                {
                                    foreach (ControlModel cModel in controlModel.Controls.Skip(1))
                                    {
                                        controlObject = GetControlView(cModel, false);
                                        if (controlObject != null)
                                            controls.Add(controlObject);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A model without children is built with a computed grid row when its
                            // own Row is unset.
                            controlObject = GetControlView(controlModel);
                            if (controlObject != null)
                            {
                                // Reads the grid row that SetGridProperties assigned. A control
                                // that never got one reads as 0.
                                int rowIndex = Grid.GetRow(controlObject);
                                // The >= means that among controls in the same lowest row, the
                                // last one processed decides. Example: a text box in row 3 and
                                // then a checkbox in row 3 leave lastControl null, so no IsLast
                                // flag is set.
                                if (rowIndex >= lastRowIndex)
                                {
                                    lastRowIndex = rowIndex;
                                    if (controlObject is BaseCaptionTextBoxView)
                                        lastControl = controlObject;
                                    else
                                        lastControl = null;
                                }
                                controls.Add(controlObject);
                            }
                        }
                    }
                }

                // Links are resolved only after the loop, so a source may target any control.
                // Flattening nested elements lets a target sit inside a panel. An Id that matches
                // nothing leaves the link unset.
                if (controls.Count > 0 && targetNames != null)
                {
                    IEnumerable<FrameworkElement> flattenedControls = ControlService.GetNestedFrameworkElements(controls);
                    foreach (var controlTargetName in targetNames)
                    {
                        // Matches against Id, which GetControlView sets to the model Name. If two
                        // controls share a name, the first match wins.
                        BaseCaptionControlView targetControl = flattenedControls.OfType<BaseCaptionControlView>().FirstOrDefault(c => c.Id == controlTargetName.Value);
                        if (targetControl != null)
                            controlTargetName.Key.SetValue(BaseCaptionControlView.TargetProperty, targetControl);
                    }
                }

                if (lastControl != null)
                    lastControl.IsLast = true;

                // These Start/Stop calls are not guarded by the blank-name check, so they run with
                // whatever componentName holds.
                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter.AddDragAndDropBehavior");
                // Runs after every control and its grid position exist. It receives the models
                // too, whose IsDraggable flag already set AllowDrop in GetControlView.
                DragAndDropService.AddDragAndDropBehaviorToControls(controlModels, controls, gridColumnCount);
                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter.AddDragAndDropBehavior");

                if (!string.IsNullOrWhiteSpace(componentName)) ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter");
            }

            object result = controls;
            return result;
        }

        /// <summary>
        /// The converter works only from model to view.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any two-way use of this converter throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds one control for a model, binds it to the row, and applies layout, tab order,
        /// focus and input mask. It returns null when the column definition marks the column
        /// invisible, and every caller skips null results. It throws when the model names a column
        /// the row does not have. needsGridRowIndex is false for panel children, which get no
        /// computed row.
        /// </summary>
        private object GetControlView(ControlModel controlModel, bool needsGridRowIndex = true)
        {
            // Each stage is bracketed by Start/Stop calls keyed by the model name, with stage
            // labels nested by dots.
            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name);

            // Declared dynamic so the later code can set members such as TabIndex, TextBox,
            // ItemsSource or ReferenceTableName that exist only on some concrete view types; they
            // are resolved at run time.
            dynamic controlObject;
            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl");
            switch (controlModel.ControlType)
            {
                // A model that holds child controls is a panel under whatever kind the form names
                // it (Panel1, GroupBox, StackPanel, Calendarstart, ... or none).
                case ControlTypeCode.Panel:
                // The discard pattern with a guard matches any type code, so a model with children
                // is built as a panel whatever its type. Because it comes first, it takes
                // precedence over all later cases.
                case ControlTypeCode _ when controlModel.Controls?.Count > 0:
                    controlObject = dnView.Factories.ControlFactory.CreatePanel(controlModel);
                    break;
                // Ten button type codes share one factory call.
                case ControlTypeCode.Button:
                case ControlTypeCode.button:
                case ControlTypeCode.BU:
                case ControlTypeCode.BtnSuccess:
                case ControlTypeCode.ButtonBorderless:
                case ControlTypeCode.ChoosePathButton:
                case ControlTypeCode.CommandButton:
                case ControlTypeCode.PushButton:
                case ControlTypeCode.ToggleButton:
                case ControlTypeCode.footerButton:
                    controlObject = dnView.Factories.ControlFactory.CreateButton(controlModel);
                    break;
                case ControlTypeCode.Link:
                case ControlTypeCode.Ink:
                // Hyperlink is built as a link only when no column of that name exists. Otherwise
                // it falls to default and is bound to the column.
                case ControlTypeCode.Hyperlink when !dataColumns.Contains(controlModel.Name):
                    controlObject = dnView.Factories.ControlFactory.CreateLink(controlModel);
                    break;
                // Three placeholder codes share one factory call that takes no model.
                case ControlTypeCode.Placeholder:
                case ControlTypeCode.PlaceHolder:
                case ControlTypeCode.Spacer:
                    controlObject = dnView.Factories.ControlFactory.CreatePlaceholder();
                    break;
                // Separators, headings and labels that are no column show their text.
                case ControlTypeCode.CaptionSeparator:
                case ControlTypeCode.Separator:
                case ControlTypeCode.SeparatorText:
                case ControlTypeCode.Seperator:
                case ControlTypeCode.separator:
                case ControlTypeCode.GroupBox:
                case ControlTypeCode.GroupHeader:
                case ControlTypeCode.Header:
                case ControlTypeCode.Heading:
                case ControlTypeCode.LabelHeight:
                case ControlTypeCode.ddTsgLiteral:
                case ControlTypeCode.Label when !dataColumns.Contains(controlModel.Name):
                    // The model Name becomes the caption text; it is not looked up as a column. A
                    // Label that does name a column falls to default instead.
                    controlObject = new CaptionSeparatorView() { Caption = controlModel.Name };
                    break;
                default:
                    // A column-based model without a name becomes an empty placeholder rather than
                    // an error.
                    if (string.IsNullOrWhiteSpace(controlModel.Name))
                        controlObject = dnView.Factories.ControlFactory.CreatePlaceholder();
                    else
                    {
                        // Any other name must be a column of the row's table. An unknown name
                        // aborts the whole conversion with an exception.
                        if (!dataColumns.Contains(controlModel.Name))
                            throw new Exception($"Column {controlModel.Name} ist nicht vorhanden!");

                        int maxLength = 0;
                        DataColumn column = dataColumns[controlModel.Name];
                        // Starts from the model's IsDisabled flag. A column definition, when
                        // present, replaces this with its own fIsEnabled result.
                        bool isEnabled = !controlModel.IsDisabled;
                        string referenceTableName = string.Empty;

                        ControlTypeCode controlTypeCode = controlModel.ControlType;
                        // A column definition can override the control type, enabled state,
                        // mandatory flag, reference table and maximum length.
                        if (columnDefinitions?.ContainsKey(column.ColumnName) == true)
                        {
                            var columnDefinition = columnDefinitions[column.ColumnName];
                            // An invisible column produces no control, and the null return makes
                            // Convert skip the model.
                            if (!columnDefinition.fIsVisible()) return null;
                            // Image models keep their type whatever the column definition says.
                            if (!controlTypeCode.Equals(ControlTypeCode.Image))
                            {
                                // Date is set only on the local code and is not written back to
                                // the model. The binding switch below, which reads the model, does
                                // not see it, while the later date handling, which reads the local
                                // code, does.
                                if (columnDefinition.fIsTypeDate())
                                    controlTypeCode = ControlTypeCode.Date;
                                else if (columnDefinition.fIsTypeIntList())
                                {
                                    // Written back to the model so that the binding and control
                                    // switches below, which read controlModel.ControlType, take
                                    // the selection-list path.
                                    controlTypeCode = ControlTypeCode.Selectionlist;
                                    controlModel.ControlType = controlTypeCode;
                                }
                                else if (columnDefinition.fIsTypeStrList())
                                {
                                    // Only the local code changes here. The definition's eStrList
                                    // fills in the list values when the model has none or has an
                                    // empty string collection.
                                    controlTypeCode = ControlTypeCode.StringSelectionlist;
                                    if (controlModel.ListValues == null || controlModel.ListValues is ICollection<string> { Count: 0 })
                                        controlModel.ListValues = columnDefinition.eStrList;
                                }
                                else if (columnDefinition.fIsTypeBoolean())
                                {
                                    controlTypeCode = ControlTypeCode.Boolean;
                                    controlModel.ControlType = controlTypeCode;
                                }
                                else if (columnDefinition.fIsTypeDecimal())
                                {
                                    controlTypeCode = ControlTypeCode.Decimal;
                                    controlModel.ControlType = controlTypeCode;
                                }
                                else if (columnDefinition.fIsTypeText())
                                {
                                    controlTypeCode = ControlTypeCode.TextEditor;
                                    controlModel.ControlType = controlTypeCode;
                                }
                                else if (columnDefinition.fIsTypeAel())
                                {
                                    controlTypeCode = ControlTypeCode.TimeSpan;
                                    controlModel.ControlType = controlTypeCode;
                                }
                                else if (columnDefinition.fIsTypeColor())
                                {
                                    controlTypeCode = ControlTypeCode.Color;
                                    controlModel.ControlType = controlTypeCode;
                                }
                            }
                            // Applied after the type checks, and for Image models as well.
                            isEnabled = columnDefinition.fIsEnabled();
                            controlModel.IsMandatoryInput = columnDefinition.fIsMandatory();
                            referenceTableName = columnDefinition.ecRefTabName;
                            // A zero or negative length leaves maxLength at 0 for the text-box
                            // sizing further down.
                            if (columnDefinition.enLen > 0)
                                maxLength = columnDefinition.enLen;
                        }
                        // A model caption is written to the column and then read back, so the
                        // model and the column hold the same stored value.
                        if (!string.IsNullOrWhiteSpace(controlModel.Caption))
                        {
                            column.Caption = controlModel.Caption;
                            controlModel.Caption = column.Caption;
                        }
                        else if (string.IsNullOrWhiteSpace(column.Caption) || column.Caption == "[]" || column.Caption == column.ColumnName || column.Caption.StartsWith("[") && column.Caption.EndsWith("]"))
                        {
                            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.GetCaptions");
                            column.Caption = CaptionService.GetCaptionByColumnName(column.ColumnName, row.Table.TableName);
                            controlModel.Caption = column.Caption;
                            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.GetCaptions");
                        }

                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.CreateDefaultBinding");
                        // The path indexes the row property by column name. With the property
                        // "Row" and the column "Amount" it becomes "Row[Amount]".
                        Binding binding = new Binding(bindableRowPropertyName + "[" + column.ColumnName + "]");
                        // Switches on the model's type after any write-back. A Date set only
                        // locally lands in default here; the DateTime branch below changes its
                        // trigger later.
                        switch (controlModel.ControlType)
                        {
                            // Image values are read one way and loaded asynchronously.
                            case ControlTypeCode.Image:
                                binding.Mode = BindingMode.OneWay;
                                binding.IsAsync = true;
                                controlTypeCode = ControlTypeCode.Image;
                                break;
                            // With LostFocus, the edited time goes back to the row through
                            // MentionTimeConverter only when the field is left.
                            case ControlTypeCode.Time:
                                controlTypeCode = ControlTypeCode.Time;
                                binding.Mode = BindingMode.TwoWay;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                binding.Converter = new MentionTimeConverter();
                                break;
                            // Checkbox changes are written to the row at once.
                            case ControlTypeCode.Boolean:
                                binding.Mode = BindingMode.TwoWay;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                                controlTypeCode = ControlTypeCode.Boolean;
                                break;
                            // Decimal input is written back only when the field is left.
                            case ControlTypeCode.Decimal:
                                controlTypeCode = ControlTypeCode.Decimal;
                                binding.Mode = BindingMode.TwoWay;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                break;
                            // Colour values pass through IntColorToRgbConverter and are written
                            // back when the field is left.
                            case ControlTypeCode.Color:
                                controlTypeCode = ControlTypeCode.Color;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                binding.Mode = BindingMode.TwoWay;
                                binding.Converter = new IntColorToRgbConverter();
                                break;
                            case ControlTypeCode.Stock:
                                controlTypeCode = ControlTypeCode.Stock;
                                binding.Mode = BindingMode.TwoWay;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                                break;
                            // Every change in the control is written to the row at once.
                            default:
                                binding.Mode = BindingMode.TwoWay;
                                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                                break;
                        }
                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.CreateDefaultBinding");
                        // A model converter replaces any converter chosen above, such as the time
                        // or colour converter.
                        if (controlModel.ValueConverter != null)
                            binding.Converter = controlModel.ValueConverter;
                        // Copied even when it is null.
                        binding.ConverterParameter = controlModel.ConverterParemeter;

                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding");
                        // The column's CLR type decides the family of control. The control type
                        // only refines the choice within that family.
                        switch (Type.GetTypeCode(column.DataType))
                        {
                            // A Boolean column always gets a checkbox, whatever the model's
                            // control type.
                            case TypeCode.Boolean:
                                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                controlObject = dnView.Factories.ControlFactory.CreateCheckBox(column, isEnabled);
                                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                controlObject.SetBinding(CaptionCheckBoxView.IsCheckedProperty, binding);
                                break;
                            case TypeCode.Byte:
                            case TypeCode.Int16:
                            case TypeCode.Int32:
                            case TypeCode.Int64:
                                switch (controlModel.ControlType)
                                {
                                    case ControlTypeCode.Image:
                                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject = new CaptionImageView();
                                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject.SetBinding(CaptionImageView.SourceProperty, binding);
                                        break;
                                    // CreateAelTextBox builds a text box. Its text binding is
                                    // attached further down only if the result is a
                                    // BaseCaptionTextBoxView.
                                    case ControlTypeCode.TimeSpan:
                                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject = dnView.Factories.ControlFactory.CreateAelTextBox(column, isEnabled);
                                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                        break;
                                    // An integer column shown as a checkbox needs a number-to-bool
                                    // converter. Only Byte and Int32 columns get a default one, so
                                    // Int16 and Int64 columns use only the model's converter.
                                    case ControlTypeCode.Boolean:
                                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject = dnView.Factories.ControlFactory.CreateCheckBox(column, isEnabled);
                                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        if (binding.Converter == null)
                                        {
                                            if (Type.GetTypeCode(column.DataType) == TypeCode.Byte)
                                                binding.Converter = new Converters.ByteBooleanConverter();
                                            else if (Type.GetTypeCode(column.DataType) == TypeCode.Int32)
                                                binding.Converter = new Converters.IntBooleanConverter();
                                        }
                                        controlObject.SetBinding(CaptionCheckBoxView.IsCheckedProperty, binding);
                                        break;
                                    // List values come from the model or, when it has none, from
                                    // its converter. SelectedValue carries the row value.
                                    case ControlTypeCode.Selectionlist:
                                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject = dnView.Factories.ControlFactory.CreateComboBox(column, false);
                                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        if (binding.Converter is BaseListConverter && controlModel.ListValues == null)
                                            controlModel.ListValues = (controlModel.ValueConverter as BaseListConverter).ListValues;
                                        if (binding.Converter is DictionaryValueConverter && controlModel.ListValues == null)
                                            controlModel.ListValues = (controlModel.ValueConverter as DictionaryValueConverter).DictionaryValues.Values.ToList();

                                        if (controlModel.ListValues != null)
                                            controlObject.ItemsSource = controlModel.ListValues;

                                        controlObject.SetBinding(CaptionComboBoxView.SelectedValueProperty, binding);
                                        // When a DefaultValue is present, the same binding also
                                        // drives SelectedIndex.
                                        if (controlModel.DefaultValue != null)
                                            controlObject.SetBinding(CaptionComboBoxView.SelectedIndexProperty, binding);
                                        controlObject.Size = controlModel.ControlSize;
                                        break;
                                    // Any other integer display becomes a text box typed by the
                                    // local code.
                                    default:
                                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        controlObject = dnView.Factories.ControlFactory.CreateTextBox(column, controlTypeCode, isEnabled);
                                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding.CreateControl");
                                        break;
                                }
                                break;
                            // DateTime columns always become text boxes. Only the local Date code
                            // adds a format, taken from the current culture's short date pattern.
                            case TypeCode.DateTime:
                                controlObject = dnView.Factories.ControlFactory.CreateTextBox(column, controlTypeCode, isEnabled);
                                switch (controlTypeCode)
                                {
                                    case ControlTypeCode.Date:
                                        // The same pattern is also handed to the control as its
                                        // DateTimeStringFormat.
                                        binding.StringFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                                        controlObject.DateTimeStringFormat = binding.StringFormat;
                                        binding.UpdateSourceTrigger = UpdateSourceTrigger.Explicit; // Bindung erst beim Verlassen des Editierfelds aktualisieren (sprechender für Benutzer, da sonst beim Bearbeiten von z.B. 04.05.2020 bereits die Eingabe des ersten Zeichens zur Ausgabe "1909.1899" führt)
                                        break;
                                    case ControlTypeCode.Time:
                                        break;
                                    case ControlTypeCode.DateTime:
                                        break;
                                }
                                break;
                            default:
                                // Columns of other types, such as strings and decimals, choose
                                // their control by the local control code.
                                switch (controlTypeCode)
                                {
                                    case ControlTypeCode.StringSelectionlist:
                                        controlObject = dnView.Factories.ControlFactory.CreateComboBox(column, isEnabled);
                                        // With a BaseListStringToStringConverter and a parameter,
                                        // the items come from DDlistCap.GetListCap keyed by the
                                        // parameter text. Otherwise they come from the model's
                                        // ListValues.
                                        if (controlModel.ValueConverter is Converters.BaseListStringToStringConverter && controlModel.ConverterParemeter != null)
                                        {
                                            controlObject.ItemsSource = dnI18n.DDlistCap.GetListCap(controlModel.ConverterParemeter.ToString());
                                        }
                                        else if (controlModel.ListValues != null)
                                            controlObject.ItemsSource = controlModel.ListValues;
                                        controlObject.SetBinding(CaptionComboBoxView.SelectedValueProperty, binding);
                                        controlObject.Size = controlModel.ControlSize;
                                        break;
                                    case ControlTypeCode.Selectionlist:
                                        controlObject = dnView.Factories.ControlFactory.CreateComboBox(column, isEnabled);
                                        if (binding.Converter is BaseListConverter && controlModel.ListValues == null)
                                            controlModel.ListValues = (controlModel.ValueConverter as BaseListConverter).ListValues;
                                        if (controlModel.ListValues != null)
                                            controlObject.ItemsSource = controlModel.ListValues;
                                        controlObject.SetBinding(CaptionComboBoxView.SelectedValueProperty, binding);
                                        controlObject.Size = controlModel.ControlSize;
                                        break;
                                    // Only a StockControlModel reaches the stock box. A Stock code
                                    // on a plain model falls to the text-box default.
                                    case ControlTypeCode.Stock when controlModel is StockControlModel stockControlModel:
                                        controlObject = dnView.Factories.ControlFactory.CreateStockComboBox(column, stockControlModel);
                                        controlObject.SetBinding(StockCaptionComboBoxView.SelectedDesignationProperty, binding);
                                        // ShowWithEmptyStock is set before SetLagerValues is
                                        // called.
                                        controlObject.ShowWithEmptyStock = stockControlModel.ShowEmptyField;
                                        controlObject.SetLagerValues();
                                        break;
                                    case ControlTypeCode.Image:
                                        controlObject = new CaptionImageView();
                                        controlObject.SetBinding(CaptionImageView.SourceProperty, binding);
                                        break;
                                    default:
                                        controlObject = dnView.Factories.ControlFactory.CreateTextBox(column, controlTypeCode, isEnabled);
                                        break;
                                }
                                // Only this branch copies the model's type to the view. Integer
                                // and date columns skip this step and the size step below.
                                if (controlObject is BaseCaptionControlView)
                                    controlObject.ControlType = controlModel.ControlType;
                                if (controlObject is CaptionTextBoxView)
                                {
                                    ControlService.AddControlSizeToCaptionTextBox(controlObject as CaptionTextBoxView, controlModel.ControlSize, maxLength);
                                    // A RowSpan above 1 makes the box multi-line; for example,
                                    // RowSpan 3 gives true and RowSpan 1 gives false.
                                    controlObject.IsMultiLine = controlModel.RowSpan > 1 ? true : false;
                                }
                                break;
                        }
                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.SetDefaultBinding");

                        // Only text boxes and images take part in TargetName links.
                        if (controlObject is BaseCaptionTextBoxView || controlObject is CaptionImageView)
                        {
                            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AddTargetNames");
                            if (!string.IsNullOrWhiteSpace(controlModel.TargetName))
                            {
                                if (targetNames == null)
                                    targetNames = new Dictionary<BaseCaptionControlView, string>();
                                // Adding the same control again overwrites its target instead of
                                // throwing.
                                if (targetNames.ContainsKey(controlObject)) targetNames[controlObject] = controlModel.TargetName;
                                else targetNames.Add(controlObject, controlModel.TargetName);
                            }
                            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AddTargetNames");
                        }

                        // For "LookupRow" bindings the fields are narrowed and left-aligned: the
                        // inner text box gets width 100 and a combo box gets width 200. TextEditor
                        // text boxes keep their width.
                        if (bindableRowPropertyName == "LookupRow")
                        {
                            if (controlObject is BaseCaptionTextBoxView && controlModel.ControlType != ControlTypeCode.TextEditor)
                            {
                                controlObject.TextBox.Width = 100;

                                controlObject.TextBox.HorizontalAlignment = HorizontalAlignment.Left;
                            }
                            else
                            {
                                if (controlObject is CaptionComboBoxView comboBoxView)
                                {
                                    comboBoxView.Width = 200;

                                    comboBoxView.HorizontalAlignment = HorizontalAlignment.Left;
                                }
                            }
                        }

                        // Shared text-box settings. The text binding is attached only after all of
                        // them are set.
                        if (controlObject is BaseCaptionTextBoxView captionTextBoxView)
                        {
                            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AlterCaptionTextBoxView");
                            captionTextBoxView.IsMandatory = controlModel.IsMandatoryInput;
                            captionTextBoxView.HideZeroValue = controlModel.HideZeroValue;
                            captionTextBoxView.RangePosition = controlModel.RangePosition;
                            captionTextBoxView.CommandParameter = controlModel.CommandParameter;
                            captionTextBoxView.SelectedValueParameterIndex = controlModel.SelectedValueParameterIndex;
                            if (captionTextBoxView != null)
                            {
                                // Uses the local code, so a Date taken from a column definition
                                // gets date mode even though the model's type was not changed.
                                switch (controlTypeCode)
                                {
                                    case ControlTypeCode.Date:
                                        controlObject.IsDateTime = true;
                                        break;
                                    case ControlTypeCode.Color:
                                        // Colour boxes limit the text to 13 characters and are not
                                        // editable.
                                        controlObject.TextBox.MaxLength = 13;
                                        controlObject.IsEditable = false;
                                        break;
                                    default:
                                        // An explicit DialogAction takes precedence over any
                                        // reference lookup.
                                        if (!string.IsNullOrWhiteSpace(controlModel.DialogAction))
                                            controlObject.DialogAction = controlModel.DialogAction;
                                        else
                                        {
                                            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AlterCaptionTextBoxView.References");
                                            // A non-blank model ReferenceTableName is used first.
                                            // Otherwise the definition's ecRefTabName is used,
                                            // unless the model value is exactly one space, which
                                            // yields null. Examples: model "" with definition
                                            // "Cust" gives "Cust"; model " " gives null.
                                            var formname = DialogService.GetFormName(!string.IsNullOrWhiteSpace(controlModel.ReferenceTableName) ? controlModel.ReferenceTableName : controlModel.ReferenceTableName != " " ? referenceTableName : null);

                                            if (!string.IsNullOrWhiteSpace(formname))
                                            {
                                                // With a form found, the box is linked to that form,
                                                // its additional text control becomes its Target,
                                                // and a reader for the reference table is created.
                                                controlObject.ReferenceTableName = formname;
                                                controlObject.Target = controlObject.AdditionalTextControl;

                                                // Form names starting with "su" in any letter case
                                                // map to their main table through
                                                // BaseSuformViewModel.GetMainTableName. Other names
                                                // are used directly.
                                                string referenceTableComponentName = formname.ToLower().StartsWith("su") ?
                                                    BaseSuformViewModel.GetMainTableName(formname) : formname;
                                                controlObject.ReferenceTableRead = pelveRel.DDFactory.DDFactoryRead.CreateRead(referenceTableComponentName, "", "");
                                            }
                                            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AlterCaptionTextBoxView.References");
                                        }
                                        break;
                                }

                            }
                            // The text binding is attached after all of the settings above.
                            captionTextBoxView.SetBinding(BaseCaptionTextBoxView.TextProperty, binding);
                            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl.AlterCaptionTextBoxView");
                        }
                    }
                    break;
            }
            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".CreateControl");

            // Grundangaben setzen: Grid
            if (controlObject is UIElement element)
            {
                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetGridProperties");
                // Only top-level models get a computed row. GridService tracks rows per grid
                // column in gridRowCountPerGridColumn, so models with unset rows are placed in the
                // order they arrive.
                if (needsGridRowIndex && !GridService.IsRowIndexSet(controlModel.Row))
                    controlModel.Row = new GridService().CalculateGridRowIndex(gridRowCountPerGridColumn, controlModel.Column, controlModel.ColumnSpan, controlModel.RowSpan);

                // A control whose row is still unset gets no grid properties and keeps the grid
                // defaults.
                if (GridService.IsRowIndexSet(controlModel.Row))
                    dnView.Services.ControlService.SetGridProperties(element, controlModel);
                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetGridProperties");
            }

            // Zusätzliche Bindings
            if (controlModel.Bindings?.Count > 0)
            {
                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetAdditionalBindings");
                foreach (string bindingString in controlModel.Bindings)
                {
                    // Each entry has the form "sourceColumn,PropertyName"; for example,
                    // "Flag,IsEnabled" binds the control's IsEnabled to Row[Flag]. Entries with no
                    // comma after the first character are skipped.
                    if (string.IsNullOrWhiteSpace(bindingString) || bindingString.IndexOf(',') <= 0) continue;
                    string[] bindingParts = bindingString.Split(',');

                    // Parts after the second one are ignored.
                    if (string.IsNullOrWhiteSpace(bindingParts[0]) || string.IsNullOrWhiteSpace(bindingParts[1])) continue;


                    Type type = controlObject.GetType();
                    // The property is looked up by name on the control's own runtime type. Unknown
                    // names give null and are skipped. The source column is not checked against
                    // the table.
                    System.ComponentModel.DependencyPropertyDescriptor dpDescriptor =
                        System.ComponentModel.DependencyPropertyDescriptor.FromName(bindingParts[1], type, type);

                    if (dpDescriptor is not null)
                        controlObject.SetBinding(dpDescriptor.DependencyProperty, new Binding(bindableRowPropertyName + "[" + bindingParts[0] + "]"));
                }
                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetAdditionalBindings");
            }

            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".AlterProperties");
            // Caption visibility comes from the model for every caption view.
            if (controlObject is BaseCaptionView captionView)
                captionView.IsCaptionVisible = controlModel.IsCaptionVisible;
            // The else-if makes these two cases exclusive. A BaseControl gets no Id, so it can
            // never be found as a TargetName target.
            if (controlObject is BaseControl baseControl)
            {
                baseControl.IsFirstColumn = GridService.IsFirstColumn(controlModel.Column);
                baseControl.IsIndented = controlModel.IsIndented;
                baseControl.IsPreview = controlModel.IsPreview;
            }
            else if (controlObject is BaseCaptionControlView controlView)
            {
                // The Id is the model Name, and Convert matches TargetName values against it.
                controlView.Id =  controlModel.Name;
                controlView.IsFirstColumn = GridService.IsFirstColumn(controlModel.Column);
                controlView.Description = controlModel.Description;
                controlView.IsIndented = controlModel.IsIndented;
                controlView.IsPreview = controlModel.IsPreview;
                controlView.Rows = controlModel.RowSpan;
                controlView.PreviewRows = controlModel.PreviewRows;
                controlView.IsHidden = !controlModel.IsVisible;
                controlView.IsDisabled = controlModel.IsDisabled;
                // IsReadOnly follows the nearest ancestor CaptionDetailView, so that view's
                // read-only state reaches every field inside it.
                controlView.SetBinding(BaseCaptionControlView.IsReadOnlyProperty, new Binding(nameof(CaptionDetailView.IsReadOnly)) { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(CaptionDetailView), 1) });
                // Lookup rows do not show validation errors.
                if (bindableRowPropertyName == "LookupRow")
                    controlObject.CanShowValidationError = false;
            }
            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".AlterProperties");

            ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings");
            // In patterns "and" binds tighter than "or", so this reads as (BaseCaptionView and not
            // StockCaptionComboBoxView) or BaseControl.
            if (controlObject is BaseCaptionView and not StockCaptionComboBoxView or BaseControl)
            {
                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.AddControlModelBinding");
                // The path "." with the model as Source binds the model object itself, two-way.
                Binding bindingCaptionModel = new Binding()
                {
                    Path = new System.Windows.PropertyPath("."),
                    Mode = BindingMode.TwoWay,
                    Source = controlModel
                };

                // A BaseCaptionView uses its own ControlModel property, and everything else here
                // is a BaseControl.
                DependencyProperty dependencyProperty = controlObject is BaseCaptionView ? BaseCaptionView.ControlModelProperty : BaseControl.ControlModelProperty;

                controlObject.SetBinding(dependencyProperty, bindingCaptionModel);
                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.AddControlModelBinding");
            }

            if (controlObject is CaptionSeparatorView)
                controlObject.TabIndex = -1;
            else
                controlObject.TabIndex = controlModel.Column == 0 ? controlModel.Row : maxRows * (controlModel.Row + 1);

            // The binding is added when this model is flagged, or when no model is flagged and no
            // control has taken focus yet. Setting isSetFocus then stops further unflagged
            // controls from getting it.
            if (controlModel.IsFocusedOnEdit || !isSetFocus)
            {
                ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.Focus");
                // The path "IsFirstControlFocused" is resolved against the data context of the
                // inner editor.
                Binding focusBinding = new Binding("IsFirstControlFocused");
                if (controlObject is BaseCaptionTextBoxView)
                {
                    controlObject.TextBox.SetBinding(FocusExtension.IsFocusedProperty, focusBinding);
                    isSetFocus = true;
                }
                else if (controlObject is CaptionCheckBoxView)
                {
                    controlObject.CheckBox.SetBinding(FocusExtension.IsFocusedProperty, focusBinding);
                    isSetFocus = true;
                }
                else if (controlObject is CaptionComboBoxView || controlObject is StockCaptionComboBoxView)
                {
                    controlObject.ComboBox.SetBinding(FocusExtension.IsFocusedProperty, focusBinding);
                    isSetFocus = true;
                }
                ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.Focus");
            }

            // Input masks apply only to text boxes whose type is not Label. Such a control comes
            // from the column path, so the model name is a column.
            if (controlObject is BaseCaptionTextBoxView && controlObject.ControlType != ControlTypeCode.Label)
            {
                DataColumn column = dataColumns[controlModel.Name];
                string inputMask = null;

                // With a definition, the mask comes from fGetInputMaskForTextBox. A named
                // decimal-places column also drives DecimalPlaces one way.
                if (columnDefinitions.ContainsKey(column.ColumnName))
                {
                    ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMask1");
                    var columnDefinition = columnDefinitions[column.ColumnName];
                    inputMask = columnDefinition.fGetInputMaskForTextBox();
                    ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMask1");
                    if (!string.IsNullOrWhiteSpace(columnDefinition.ecDecPlacesField))
                    {
                        ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.DecimalPlacesBinding");
                        Binding decimalPlaceBind = new Binding(bindableRowPropertyName + "[" + columnDefinition.ecDecPlacesField + "]") { Mode = System.Windows.Data.BindingMode.OneWay };
                        controlObject.SetBinding(BaseCaptionTextBoxView.DecimalPlacesProperty, decimalPlaceBind);
                        ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.DecimalPlacesBinding");
                    }
                }
                else
                {
                    ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMask2");
                    // Without a definition, the model's type picks a default mask: Date gives
                    // "99/99/9999", NumberTextBox gives twenty 9s, and Decimal gives twenty-two
                    // 9s, a point and two 9s.
                    switch (controlModel.ControlType)
                    {
                        case ControlTypeCode.Date:
                            inputMask = "99/99/9999";
                            break;
                        case ControlTypeCode.NumberTextBox:
                            inputMask = new string('9', 20);
                            break;
                        case ControlTypeCode.Decimal:
                            inputMask = new string('9', 22) + "." + new string('9', 2);
                            break;
                        default:
                            break;
                    }
                    ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMask2");
                }
                if (!string.IsNullOrWhiteSpace(inputMask))
                {
                    ExeStart.AppZeitmessung.Start(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMaskBinding");
                    controlObject.SetValue(BaseCaptionTextBoxView.InputMaskProperty, inputMask);
                    // Unfilled mask positions are shown as spaces.
                    controlObject.SetValue(BaseCaptionTextBoxView.PromptCharProperty, ' ');
                    ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings.InputMaskBinding");
                }
            }
            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name + ".SetBindings");

            // The control only accepts drops here. Convert adds the drag behaviour afterwards.
            if (controlModel.IsDraggable)
                controlObject.AllowDrop = true;

            ExeStart.AppZeitmessung.Stop(componentName, "DataRowToControlConverter." + controlModel.Name);
            return controlObject;
        }
    }
}
