/*
 * Builds the input controls of a search form from three bound values: the name of the search row
 * property, a list of CompositeSearchModel and a list of column models. Convert resets the tab
 * counter and the row property name, then creates one control per composite and per recognised
 * model, in list order, through the Create helpers. Field controls bind two-way to an indexer path
 * on the data context, built by GetBindingName. Each helper takes the next tab index from the
 * counter, so tab order follows creation order.
 */
using pelveRel.DDFactory;
using dnView.Controls;
using dnView.Extensions;
using dnView.Views;
using dnView.Views.UserControls;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace dnView.Converters
{
    [ValueConversion(typeof(object[]), typeof(IEnumerable<FrameworkElement>))]
    internal sealed class SearchModelsToControlsConverter : MultiConverterMarkupExtension<SearchModelsToControlsConverter>
    {
        /// <summary>
        /// These fields are set at the start of each Convert and read by the helpers while that
        /// build runs.
        /// </summary>
        private string _searchRowPropertyName;
        private int _tabIndex;

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 1 || values.All(x => x == null))
            {
                return null;
            }

            // The helpers pre-increment the counter, so the first control gets tab index 2.
            _tabIndex = 1;

            _searchRowPropertyName = (string)values[0];
            // The casts need these exact list interfaces, and a null list is treated as empty;
            // composite controls come before all model controls.
            IEnumerable<CompositeSearchModel> compositeFields = (IList<CompositeSearchModel>)values[1] ?? new List<CompositeSearchModel>();
            IEnumerable<BaseDataColumnModel> searchModels = (IList<BaseDataColumnModel>)values[2] ?? new List<BaseDataColumnModel>();

            var returnValue = new List<FrameworkElement>();

            foreach (var compound in compositeFields)
            {
                returnValue.Add(GetCompositeControl(compound));
            }

            foreach (var model in searchModels)
            {
                // Patterns are tried in order, so a model that matches the group case is never
                // handled as a plain search control; models of any other type add nothing.
                switch (model)
                {
                    case GroupSearchControlModel group: returnValue.Add(CreateExpander(group)); break;
                    case SearchControlModel search: returnValue.Add(CreateSearchControl(search)); break;
                    case StockControlModel stock: returnValue.Add(CreateStockControl(stock)); break;
                }
            }

            return returnValue;
        }

        private CaptionTextBoxView GetCompositeControl(CompositeSearchModel compound)
        {
            var compoundControl = new CaptionTextBoxView()
            {
                Name = compound.Name,
                Caption = compound.Caption,
                TabIndex = ++_tabIndex,
                IsTabStop = true,
                HasTabStop = true
            };

            // Unlike the column controls, this binds to the model object itself rather than to the
            // search row, and writes back on lost focus.
            compoundControl.SetBinding(BaseCaptionTextBoxView.TextProperty, new Binding(nameof(compound.CurrentValue)) { Source = compound, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus });

            return compoundControl;
        }

        private Expander CreateExpander(GroupSearchControlModel groupModel)
        {
            // IsExpanded is set once from IsDefaultOpen, so later changes to the default do not
            // open or close this expander.
            var expander = new Expander()
            {
                Name = groupModel.Name,
                Header = groupModel.Caption,
                IsExpanded = groupModel.IsDefaultOpen,
            };

            // The header takes its tab index before its children, so it comes first in tab order.
            expander.SetValue(ExpanderExtension.HeaderTabIndexProperty, ++_tabIndex);

            var contextMenu = new ContextMenu();
            var expanderOpenedMenu = new MenuItem()
            {
                Header = "Standard Offen",
                IsCheckable = true,
            };
            // The checkable menu item edits IsDefaultOpen on the model two-way, so it changes the
            // stored default rather than the current state.
            expanderOpenedMenu.SetBinding(MenuItem.IsCheckedProperty, new Binding(nameof(groupModel.IsDefaultOpen)) { Source = groupModel, Mode = BindingMode.TwoWay });

            contextMenu.Items.Add(expanderOpenedMenu);
            expander.ContextMenu = contextMenu;

            var stackPanel = new StackPanel()
            {
                Name = groupModel.Name + "_PANEL",
                Orientation = Orientation.Vertical
            };

            foreach (BaseDataColumnModel searchModel in groupModel.SearchModels)
            {
                FrameworkElement searchControl = null;
                if (searchModel is SearchControlModel model)
                {
                    searchControl = CreateSearchControl(model);
                    // A search control inside the group is a tab stop only while the expander is
                    // open; stock controls get no such binding.
                    searchControl.SetBinding(BaseCaptionControlView.HasTabStopProperty,
                        new Binding(nameof(Expander.IsExpanded)) { Source = expander, Mode = BindingMode.OneWay });
                }
                else if (searchModel is StockControlModel stockModel)
                {
                    searchControl = CreateStockControl(stockModel);
                }
                // Unrecognised models leave the control null and are skipped.
                if (searchControl != null)
                {
                    stackPanel.Children.Add(searchControl);
                }
            }

            expander.Content = stackPanel;
            return expander;
        }
        private FrameworkElement CreateSearchControl(SearchControlModel searchModel)
        {
            FrameworkElement returnValue;

            switch (searchModel.ControlType)
            {
                // The text kinds the search forms give (Text is the model's default) and Integer,
                // whose search row column holds an int, as a text box of the column's type.
                case ControlTypeCode.DateTime:
                case ControlTypeCode.Decimal:
                case ControlTypeCode.Float:
                case ControlTypeCode.String:
                case ControlTypeCode.Text:
                case ControlTypeCode.TextBox:
                case ControlTypeCode.LongTextBolded:
                case ControlTypeCode.RefinedSearch:
                case ControlTypeCode.Integer:
                    {
                        // The data type follows the control type through ToDataType.
                        var captionControl = new CaptionTextBoxView()
                        {
                            DataType = searchModel.ControlType.ToDataType()
                        };

                        if (!string.IsNullOrWhiteSpace(searchModel.ReferenceFormName))
                        {
                            // The form name's prefix picks the reference. "tab" or "ko" reads that
                            // table, and "su" reads the main table of that form. Any other name
                            // becomes a dialog action instead of a table lookup.
                            string formName = Services.DialogService.GetFormName(searchModel.ReferenceFormName);
                            if (formName.StartsWith("tab") || formName.StartsWith("ko"))
                            {
                                captionControl.ReferenceTableName = formName;
                                captionControl.ReferenceTableRead = DDFactoryRead.CreateRead(formName, string.Empty, string.Empty);
                                captionControl.Target = captionControl.AdditionalTextControl;
                            }
                            else if (formName.StartsWith("su"))
                            {
                                captionControl.ReferenceTableName = formName;
                                captionControl.ReferenceTableRead = DDFactoryRead.CreateRead(ViewModels.Suforms.BaseSuformViewModel.GetMainTableName(formName), string.Empty, string.Empty);
                                captionControl.Target = captionControl.AdditionalTextControl;
                            }
                            else
                            {
                                captionControl.DialogAction = formName;
                            }

                            // The form parameter is passed only when a reference form is given.
                            captionControl.CommandParameter = searchModel.FormParameter;
                        }
                        else if (searchModel.ControlType == ControlTypeCode.Decimal)
                        {
                            // A Decimal field without a reference is narrowed to medium width and
                            // left-aligned.
                            captionControl.TextBox.Width = captionControl.ControlMediumWidth;
                            captionControl.TextBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        }

                        if (searchModel.ControlType == ControlTypeCode.Decimal)
                        {
                            // Every Decimal field, with or without a reference, gets a behaviour
                            // with a digits-only pattern on its inner text box.
                            Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(captionControl.TextBox)
                                .Add(new Behaviors.TextBoxInputRegExBehaviour
                                {
                                    RegularExpression = "^[0-9]+$"
                                });
                        }
                        // For example, with row property SearchRow and column Price the path is
                        // SearchRow[price], written back on lost focus or on Enter.
                        SetControlInputUpdater(captionControl, BaseCaptionTextBoxView.TextProperty, searchModel.Name);

                        returnValue = captionControl;
                        break;
                    }
                case ControlTypeCode.DateTimePeriod:
                case ControlTypeCode.Period:
                    {
                        // A period is a caption above a wrapping pair of from and to date boxes.
                        // The result is a StackPanel, not a caption control, so the shared
                        // settings after the switch skip it. The date boxes get their disabled
                        // binding in CreateDateTimeTextBox and take no tab index from the counter.
                        var StackPanel = new StackPanel();

                        var horWrapPanel = new HorizontalWrapPanel();

                        StackPanel.Children.Add(new CaptionView { Caption = SetControlCaption(searchModel) });

                        horWrapPanel.WrapPanel.Children.Add(CreateDateTimeTextBox(searchModel, true));
                        horWrapPanel.WrapPanel.Children.Add(CreateDateTimeTextBox(searchModel, false));

                        StackPanel.Children.Add(horWrapPanel);

                        returnValue = StackPanel;
                        break;
                    }
                // CheckBox's search row column holds a bool.
                case ControlTypeCode.Boolean:
                case ControlTypeCode.CheckBox:
                    {
                        var captionControl = new CaptionCheckBoxView();
                        // A check box writes back on every change rather than on lost focus.
                        SetControlInputUpdater(captionControl, CaptionCheckBoxView.IsCheckedProperty, searchModel.Name, updateonPropChanged: true);

                        returnValue = captionControl;
                        break;
                    }
                case ControlTypeCode.Color:
                    {
                        // A colour is entered as an int through the text box.
                        var captionLabel = new CaptionTextBoxAelView { DataType = typeof(int) };
                        SetControlInputUpdater(captionLabel, BaseCaptionTextBoxView.TextProperty, searchModel.Name);

                        returnValue = captionLabel;
                        break;
                    }
                case ControlTypeCode.ComboBox:
                case ControlTypeCode.ListBox:
                    {
                        var captionControl = new CaptionComboBoxView
                        {
                            ItemsSource = searchModel.ListValues
                        }
                        ;
                        // The model's converter, if any, sits between the selected value and the
                        // row column.
                        SetControlInputUpdater(captionControl, CaptionComboBoxView.SelectedValueProperty, searchModel.Name, searchModel.Converter);

                        returnValue = captionControl;
                        break;
                    }
                // Any other control type throws, which aborts the whole Convert.
                default: throw new NotSupportedException();
            }

            // Name and IsEnabled apply to every control; the settings below apply only to caption
            // controls.
            returnValue.Name = searchModel.Name;
            returnValue.IsEnabled = true;

            if (returnValue is BaseCaptionControlView captionControlView)
            {
                ApplySearchModelDisabledPropertyBinding(searchModel, captionControlView);
                captionControlView.IsEditable = true;
                captionControlView.IsTabStop = true;
                captionControlView.HasTabStop = true;
                // Inside a group this runs after the header has taken its index.
                captionControlView.TabIndex = ++_tabIndex;
                captionControlView.Description = searchModel.Description;
                captionControlView.Caption = SetControlCaption(searchModel);

            }

            return returnValue;
        }
        private StackPanel CreateStockControl(StockControlModel stockModel)
        {
            var mainStack = new StackPanel();

            var mention = new MentionCheckBox();
            // The mention check box sits above the combo box and has no binding of its own.
            var comboBox = new StockCaptionComboBoxView
            {
                Name = stockModel.Name,
                StockControlModel = stockModel

            };
                // The combo box gets its values from SetLagerValues before its selection binding
                // is set.
                comboBox.SetLagerValues();
                SetControlInputUpdater(comboBox, StockCaptionComboBoxView.SelectedDesignationProperty, stockModel.Name);

                comboBox.Caption = SetControlCaption(stockModel);
                comboBox.IsTabStop = true;
                comboBox.TabIndex = ++_tabIndex;
                mainStack.Children.Add(mention);
                mainStack.Children.Add(comboBox);

                return mainStack;
        }

        private CaptionTextBoxView CreateDateTimeTextBox(SearchControlModel searchModel, bool isDateFrom)
        {
            // The display format follows the current culture's short date pattern, while the input
            // mask stays fixed.
            var dateTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // RangePosition marks the box as the first (from) or second (to) end of the range,
            // which binds to DateFrom or DateTo of the column, for example
            // SearchRow[orderdate].DateFrom.
            var captionControl = new CaptionTextBoxView
            {
                IsCaptionVisible = false,
                RangePosition = isDateFrom ? 1 : 2,
                IsDateTime = true,
                DataType = typeof(DateTime),
                InputMask = "99/99/9999",
                DateTimeStringFormat = dateTimeFormat,
                HasTabStop = true,
                IsTabStop = true
            };

            // Hat keinen Converter, da Datum als DateTime im SearchMode Objekt angelegt ist
            captionControl.SetBinding(BaseCaptionTextBoxView.TextProperty,
                new Binding(GetBindingName(searchModel.Name) + "." + (isDateFrom ? "DateFrom" : "DateTo"))
                {
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                    StringFormat = dateTimeFormat
                });

            // Each date box gets the disabled binding itself, since the surrounding panel gets
            // none.
            ApplySearchModelDisabledPropertyBinding(searchModel, captionControl);

            return captionControl;
        }
        private void SetControlInputUpdater(FrameworkElement element, DependencyProperty dp, string columnName, IValueConverter converter = null, bool updateonPropChanged = false)
        {
            // No Source is set, so the path resolves against the element's data context. LostFocus
            // is the trigger unless updateonPropChanged asks for PropertyChanged.
            element.SetBinding(dp, new Binding(GetBindingName(columnName)) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = updateonPropChanged ? UpdateSourceTrigger.PropertyChanged : UpdateSourceTrigger.LostFocus, Converter = converter });
            // Pressing Enter also pushes the current value of dp to the source.
            Extensions.InputBindingsManager.SetUpdatePropertySourceWhenEnterPressed(element, dp);
        }
        /// <summary>
        /// Binds IsDisabled two-way to the model itself, so the model and the control share the
        /// disabled state.
        /// </summary>
        private void ApplySearchModelDisabledPropertyBinding(SearchControlModel searchModel, BaseCaptionControlView controlView)
            => controlView.SetBinding(BaseCaptionControlView.IsDisabledProperty, new Binding(nameof(SearchControlModel.IsDisabled)) { Mode = BindingMode.TwoWay, Source = searchModel });
        /// <summary>
        /// A missing caption is filled from CaptionService by column name, falling back to the name
        /// in brackets, for example "[price]". The result is written back to the model, so later
        /// calls reuse it.
        /// </summary>
        private string SetControlCaption(BaseDataColumnModel columnModel)
        {
            if (string.IsNullOrWhiteSpace(columnModel.Caption))
            {
                columnModel.Caption = Services.CaptionService.GetCaptionByColumnName(columnModel.Name, string.Empty);
            }

            if (string.IsNullOrWhiteSpace(columnModel.Caption))
            {
                columnModel.Caption = $"[{columnModel.Name}]";
            }

            return columnModel.Caption;
        }
        /// <summary>
        /// The column name is lower-cased, so Price and price map to the same indexer key.
        /// </summary>
        private string GetBindingName(string columnName)
            => $"{_searchRowPropertyName}[{columnName.ToLower()}]";

    }
}
