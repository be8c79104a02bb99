using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml;
using dnI18n;
using zaldeTra;
using dnView.Behaviors;
using dnView.Converters;
using dnView.EventArguments;
using dnView.Factories;
using dnView.Services;
using dnView.Views;
using dnView.Views.UserControls;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Controls
{
    [TemplatePart(Name = _scrollViewerPartName, Type = typeof(ScrollViewer))]
    [TemplatePart(Name = "PART_ColumnHeadersPresenter", Type = typeof(DataGridColumnHeadersPresenter))]
    [TemplatePart(Name = "PART_ScrollContentPresenter", Type = typeof(ScrollContentPresenter))]
    [TemplatePart(Name = "PART_HorizontalScrollBar", Type = typeof(ScrollBar))]
    [TemplatePart(Name = "PART_VerticalScrollBar", Type = typeof(ScrollBar))]
    [TemplatePart(Name = "PART_Filler", Type = typeof(System.Drawing.Rectangle))]
    public class MentionDataGrid : DataGrid
    {
        #region Variablen -----------------------------------------------------

        private const string _scrollViewerPartName = "DG_ScrollViewer";
        private ScrollViewer _scrollViewer = null;
        private string _searchTerm;

        // Edit-Subsystem für Inline-Edit im DataGrid beginnt
        private string _cellEdit_RecordName;
        private object _cellEdit_OldValue;
        private bool _cellEdit_DontAskUserForAcceptChanges = false;
        private bool _cellEdit_IsEditing = false;
        private bool _exactMatchingDuringSearch = false;
        private InlineService _inlineService;
        private List<DataGridRow> _displayedDataGridRows;
        private MentionDataGridTemplateColumn _currentlySearchDataGridColumn = null;
        private bool _cellEdit_IsMemo = false;

        private int _selectedIndexBeforeChanging;

        // Event-Subsystem für Inline-Edit im DataGrid endet

        private bool _isSelectionCheckBoxDoubleClicked = false;
        private TableColumnModel _sortedTableColumn = null;
        private TableColumnModel _fixedTableColumn = null;
        private CheckBox _selectionHeaderCheckBox = null;
        private bool _isUnloading = false;
        #endregion

        #region Konstruktor ---------------------------------------------------

        public MentionDataGrid()
        {
            ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
            LoadingRow += OnLoadingRow;
            UnloadingRow += OnUnloadingRow;
            _inlineService = new InlineService(InlineServiceComparisonOption.CaseSensitive, Brushes.GreenYellow);
            _displayedDataGridRows = new List<DataGridRow>();
        }

        static MentionDataGrid()
        {
            IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(MentionDataGrid));

            SelectionCountProperty = DependencyProperty.Register("SelectionCount", typeof(int), typeof(MentionDataGrid),
                new FrameworkPropertyMetadata(SelectionCountProperty_Changed));
            SelectionBindingPathProperty = DependencyProperty.Register("SelectionBindingPath", typeof(string), typeof(MentionDataGrid));
            CellStyleSelectorProperty = DependencyProperty.Register("CellStyleSelector", typeof(StyleSelector), typeof(MentionDataGrid));

            RowDoubleClickEvent = EventManager.RegisterRoutedEvent("RowDoubleClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MentionDataGrid));
            CommitRowChangesEvent = EventManager.RegisterRoutedEvent("CommitRowChanges", RoutingStrategy.Bubble, typeof(EventHandler<MentionDataGridCommitRowEventArgs>), typeof(MentionDataGrid));
            TableEventOccurredEvent = EventManager.RegisterRoutedEvent("TableEventOccurred", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MentionDataGrid));

            CanUnloadProperty = DependencyProperty.Register("CanUnload", typeof(bool), typeof(MentionDataGrid),
                new FrameworkPropertyMetadata(false, CanUnloadProperty_Changed));
            SelectionCheckBoxStyleProperty = DependencyProperty.Register("SelectionCheckBoxStyle", typeof(Style), typeof(MentionDataGrid));
            TableColumnsProperty = DependencyProperty.Register("TableColumns", typeof(IEnumerable<TableColumnModel>), typeof(MentionDataGrid),
                new FrameworkPropertyMetadata(null, TableColumnsProperty_Changed));
            TableSortingProperty = DependencyProperty.Register("TableSorting", typeof(TableSortCode), typeof(MentionDataGrid));
            IsColumnCaptionUpperCaseProperty = DependencyProperty.Register("IsColumnCaptionUpperCase", typeof(bool), typeof(MentionDataGrid));
            RowMemoProperty = DependencyProperty.Register("RowMemo", typeof(bool), typeof(MentionDataGrid));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionDataGrid), new FrameworkPropertyMetadata(typeof(MentionDataGrid)));
        }
        #endregion

        #region Eigenschaften -------------------------------------------------

        public static readonly DependencyProperty IdProperty;
        public string Id
        {
            get { return GetValue(IdProperty) as string; }
            set { SetValue(IdProperty, value); }
        }

        public static readonly DependencyProperty SelectionCountProperty;
        public int SelectionCount
        {
            get { return (int)GetValue(SelectionCountProperty); }
            set { SetValue(SelectionCountProperty, value); }
        }

        public static readonly DependencyProperty SelectionBindingPathProperty;
        public string SelectionBindingPath
        {
            get
            { return GetValue(SelectionBindingPathProperty) as string; }
            set
            { SetValue(SelectionBindingPathProperty, value); }
        }

        public static readonly DependencyProperty CellStyleSelectorProperty;
        public StyleSelector CellStyleSelector
        {
            get { return GetValue(CellStyleSelectorProperty) as StyleSelector; }
            set { SetValue(CellStyleSelectorProperty, value); }
        }

        public static readonly RoutedEvent RowDoubleClickEvent;
        public event RoutedEventHandler RowDoubleClick
        {
            add { AddHandler(RowDoubleClickEvent, value); }
            remove { RemoveHandler(RowDoubleClickEvent, value); }
        }

        public static readonly RoutedEvent CommitRowChangesEvent;
        public event EventHandler<MentionDataGridCommitRowEventArgs> CommitRowChanges
        {
            add { AddHandler(CommitRowChangesEvent, value); }
            remove { RemoveHandler(CommitRowChangesEvent, value); }
        }

        public static readonly RoutedEvent TableEventOccurredEvent;
        public event RoutedEventHandler TableEventOccurred
        {
            add { AddHandler(TableEventOccurredEvent, value); }
            remove { RemoveHandler(TableEventOccurredEvent, value); }
        }

        public static readonly DependencyProperty CanUnloadProperty;
        public bool CanUnload
        {
            get { return (bool)GetValue(CanUnloadProperty); }
            set { SetValue(CanUnloadProperty, value); }
        }

        public static readonly DependencyProperty SelectionCheckBoxStyleProperty;
        public Style SelectionCheckBoxStyle
        {
            get { return GetValue(SelectionCheckBoxStyleProperty) as Style; }
            set { SetValue(SelectionCheckBoxStyleProperty, value); }
        }

        public static readonly DependencyProperty TableColumnsProperty;
        public IEnumerable<TableColumnModel> TableColumns
        {
            get { return GetValue(TableColumnsProperty) as IEnumerable<TableColumnModel>; }
            set { SetValue(TableColumnsProperty, value); }
        }

        public static readonly DependencyProperty TableSortingProperty;
        public TableSortCode TableSorting
        {
            get { return (TableSortCode)GetValue(TableSortingProperty); }
            set { SetValue(TableSortingProperty, value); }
        }

        public static readonly DependencyProperty IsColumnCaptionUpperCaseProperty;
        public bool IsColumnCaptionUpperCase
        {
            get { return (bool)GetValue(IsColumnCaptionUpperCaseProperty); }
            set { SetValue(IsColumnCaptionUpperCaseProperty, value); }
        }

        public static readonly DependencyProperty RowMemoProperty;
        public bool RowMemo
        {
            get { return (bool)GetValue(RowMemoProperty); }
            set { SetValue(RowMemoProperty, value); }
        }

        #endregion

        #region Events --------------------------------------------------------

        private static void SelectionCountProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MentionDataGrid).SetSelectionHeaderCheckBoxIsCheckedProperty();
        }

        private static void TableColumnsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MentionDataGrid).SetColumns();
        }

        public static void CanUnloadProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue;
            if (newValue is bool && (bool)newValue)
            {
                (d as MentionDataGrid).Unload();
            }
        }


        private void SetColumns()
        {
            IEnumerable<TableColumnModel> tableColumns;
            // Changes to the columns during Unload are ignored, since Unload itself writes
            // TableColumns back and that must not rebuild the grid.
            if (!_isUnloading && (tableColumns = GetValue(TableColumnsProperty) as IEnumerable<TableColumnModel>) != null)
            {
                // Zeitmessmessung
                ExeStart.AppZeitmessung.Start(Id, "SetColumns");
                // ---

                // Aktuelle Spalten entfernen
                if (Columns?.Count > 0)
                {
                    Columns.Clear();
                }

                // Checkbox-Column zur Mehrfachauswahl hinzufügen
                DataGridTemplateColumn selectionCheckBoxColumn = null;
                if (GetValue(SelectionBindingPathProperty) is string)
                {
                    var dataGridCheckBoxColumn = new DataGridTemplateColumn
                    {
                        CanUserReorder = false,
                        CanUserResize = false,
                        CanUserSort = false,
                        HeaderTemplate = GetSelectionCheckBoxTemplate(true),
                        CellTemplate = GetSelectionCheckBoxTemplate()
                    };

                    Columns.Add(dataGridCheckBoxColumn);
                    selectionCheckBoxColumn = dataGridCheckBoxColumn;
                }

                // Spaltenbreiten aus dbUserSettings abrufen
                var columnsWidth = WindowUserSettingsService.Get(WindowUserSettingsService.Context.Table, GetValue(IdProperty) as string);

                // Must be set before any template is built, because GetDefaultColumnCellTemplate
                // reads it to top-align the text in every column when at least one editable memo
                // column exists.
                _cellEdit_IsMemo = tableColumns.Any(x => x.ColumnType == ControlTypeCode.Memo && x.IsEditable);
                foreach (TableColumnModel tableColumn in tableColumns)
                {
                    StringReader stringReader = null;
                    var dataGridColumn = new MentionDataGridTemplateColumn
                    {
                        Name = tableColumn.Name,
                        Caption = tableColumn.Caption,
                        ColumnTypeCode = tableColumn.ColumnType,
                        IsReadOnly = !tableColumn.IsEditable,
                        EditWhen = tableColumn.EditWhen,
                        SortMemberPath = tableColumn.Name,
                        IgnoreEditDialog = tableColumn.IgnoreEditDialog
                    };

                    // Grid column header
                    DataGridColumnHeader dataGridColumnHeader = new DataGridColumnHeader();
                    dataGridColumnHeader.Content = GetValue(IsColumnCaptionUpperCaseProperty) is bool && (bool)GetValue(IsColumnCaptionUpperCaseProperty) ?
                        tableColumn.Caption?.ToUpper() : tableColumn.Caption;
                    dataGridColumnHeader.HorizontalContentAlignment = tableColumn.Alignment;
                    dataGridColumnHeader.Tag = tableColumn;
                    var columnHeader = dataGridColumnHeader;

                    columnHeader.Click += ColumnHeader_Click;

                    var contextMenu = new MentionDataGridColumnHeaderContextMenu(tableColumn);
                    contextMenu.Opened += ColumnHeaderContextMenu_Opened;
                    contextMenu.ItemClicked += ColumnHeaderContextMenu_ItemClicked;
                    columnHeader.ContextMenu = contextMenu;
                    dataGridColumn.Header = columnHeader;

                    // TableSortingProperty = None, TableSortingProperty = Fixed|Volatile
                    var twoWayBinding = BindingService.GetTwoWayBinding("CanSort", tableColumn);
                    BindingOperations.SetBinding(dataGridColumn, DataGridColumn.CanUserSortProperty, twoWayBinding);

                    // IsVisibleProperty
                    var visibilityBinding = BindingService.GetTwoWayBinding("IsVisible", tableColumn);
                    visibilityBinding.Converter = new dnView.Converters.BooleanToVisibilityConverter();
                    BindingOperations.SetBinding(dataGridColumn, DataGridColumn.VisibilityProperty, visibilityBinding);

                    if (columnsWidth.ContainsKey(tableColumn.Name))
                    {
                        // A saved width that cannot be parsed falls back to Auto; columns with no
                        // saved entry keep the default width.
                        dataGridColumn.Width = double.TryParse(columnsWidth[tableColumn.Name], out double width) ? width : DataGridLength.Auto;
                    }

                    // Editable checkbox columns bind their cell directly, two-way, to their own
                    // column name through the selection checkbox template, and get no editing
                    // template.
                    if (tableColumn.IsEditable && tableColumn.ColumnType.Equals(ControlTypeCode.CheckBox))
                    {
                        dataGridColumn.CellTemplate = GetSelectionCheckBoxTemplate(false, dataGridColumn.Name);
                        Columns.Add(dataGridColumn);
                        continue;
                    }

                    switch (tableColumn.ColumnType)
                    {
                        case ControlTypeCode.CheckBox:
                            if (tableColumn.IsVirtual)
                            {
                                stringReader = GetDefaultColumnCellTemplate(tableColumn);
                                break;
                            }

                            if (string.IsNullOrWhiteSpace(tableColumn.ValueConverterName))
                            {
                                stringReader = new StringReader($@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""><CheckBox HorizontalAlignment=""Center"" VerticalAlignment=""Center"" IsChecked=""{{Binding {tableColumn.Name}, Mode=OneWay}}""/></DataTemplate>");
                            }
                            else
                            {
                                var template = $@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:converters=""clr-namespace:dnView.Converters;assembly=dnView""><DataTemplate.Resources><converters:{tableColumn.ValueConverterName} x:Key=""ValueConverter""/></DataTemplate.Resources><CheckBox HorizontalAlignment=""Center"" VerticalAlignment=""Center"" IsChecked=""{{Binding {tableColumn.Name}, Mode=OneWay, Converter={{StaticResource ValueConverter}}";

                                if (!string.IsNullOrWhiteSpace(tableColumn.ValueConverterParameter))
                                {
                                    template += $", ConverterParameter='{tableColumn.ValueConverterParameter}'";
                                }

                                template += "}\"/></DataTemplate>";
                                stringReader = new StringReader(template);
                            }
                            break;
                        case ControlTypeCode.Barometer:
                            stringReader =
                                new StringReader($@"
                                <DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:converters=""clr-namespace:dnView.Converters;assembly=dnView"">
                                    <DataTemplate.Resources>
                                        <converters:IntToBrushConverter x:Key=""ValueConverter""/>
                                    </DataTemplate.Resources>
                                    <Grid Background=""{{Binding {tableColumn.Name}, Converter={{StaticResource ValueConverter}}, Mode=OneWay }}"" />
                                </DataTemplate>");
                            break;
                        case ControlTypeCode.DynaHyper:
                        case ControlTypeCode.DynaHyperDialogCommand:
                            stringReader = new StringReader($@"
                                <DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:controls=""clr-namespace:dnView.Views.UserControls;assembly=dnView"">
                                    <controls:Link ControlType=""{tableColumn.ColumnType}""
                                                   Text=""{{Binding {tableColumn.Name}}}"" />
                                </DataTemplate>");
                            break;
                        // Timer columns get no template and so are never added to Columns.
                        case ControlTypeCode.Timer:
                            break;
                        default:
                            stringReader = GetDefaultColumnCellTemplate(tableColumn);
                            break;
                    }

                    // Only columns that got a template are added. This means Columns can hold
                    // fewer entries than tableColumns, and the display-index range check below
                    // works against the real count.
                    if (stringReader != null)
                    {
                        if (!dataGridColumn.IsReadOnly)
                        {
                            dataGridColumn.CellEditingTemplate = GetEditableColumnCellTemplate(tableColumn);
                        }

                        using (var xmlReader = XmlReader.Create(stringReader))
                        {
                            dataGridColumn.CellTemplate = XamlReader.Load(xmlReader) as DataTemplate;

                            Columns.Add(dataGridColumn);
                        }

                        stringReader.Dispose();
                    }
                }

                if (Columns.Count > 0 && tableColumns.Count() > 0)
                {
                    foreach (var tableColumn in tableColumns)
                    {
                        var dataGridColumn = GetColumn(tableColumn.Name);

                        if (dataGridColumn != null)
                        {
                            // Display index
                            if (tableColumn.DisplayIndex > -1 && tableColumn.DisplayIndex < Columns.Count)
                            {
                                dataGridColumn.DisplayIndex = tableColumn.DisplayIndex;
                            }
                            else
                            {
                                dataGridColumn.Width = DataGridLength.Auto;
                            }

                            // Sort direction
                            if (!string.IsNullOrWhiteSpace(tableColumn.SortDirection) &&
                                Enum.TryParse<ListSortDirection>(tableColumn.SortDirection, out var sortDirection))
                            {
                                // Saved sort descriptions are added in the order of tableColumns,
                                // so several columns may sort at once; _sortedTableColumn ends up
                                // as the last one added.
                                Items.SortDescriptions.Add(new SortDescription { PropertyName = tableColumn.Name, Direction = sortDirection });
                                dataGridColumn.SortDirection = sortDirection;
                                _sortedTableColumn = tableColumn;

                                if (GetValue(TableSortingProperty) is TableSortCode code && code.Equals(TableSortCode.Fixed))
                                {
                                    _fixedTableColumn = tableColumn;
                                }
                            }

                            // Formatter
                            if (tableColumn.Formatter != null)
                            {
                                dataGridColumn.SetValue(MentionDataGridTemplateColumn.TagProperty, tableColumn.Formatter);
                            }

                            // Frozen columns
                            if (tableColumn.FrozenCount > 0)
                            {
                                // When several columns carry a FrozenCount, the last one in the
                                // list wins.
                                SetValue(FrozenColumnCountProperty, tableColumn.FrozenCount);
                            }
                        }
                    }
                }

                // Checkbox-Column muss als erste Column angezeigt werden
                if (GetValue(SelectionBindingPathProperty) is string)
                {
                    // Assigning display indexes above may have moved the selection column, which
                    // is always Columns[0]; this puts it back in front.
                    Columns[0].DisplayIndex = 0;
                }

                // Zeitmessmessung
                ExeStart.AppZeitmessung.Stop(Id, "SetColumns");
                // ---
            }
        }
        #endregion

        #region Logik ---------------------------------------------------------

        private StringReader GetDefaultColumnCellTemplate(TableColumnModel column)
        {
            var stringFormat = string.Empty;

            switch (column.ColumnType)
            {
                case ControlTypeCode.Date:
                    stringFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    break;
                case ControlTypeCode.Time:
                    if (string.IsNullOrWhiteSpace(column.ValueConverterName))
                    {
                        // This changes the shared column model, so later builds see
                        // StringTimeConverter as though it had been configured.
                        column.ValueConverterName = "StringTimeConverter";
                    }
                    break;
            }

            // Hides zeros in right-aligned columns: "#" shows 0 as empty; "#0.00##;-#0.00##;##"
            // uses its third section for zero. Example: 1.5 shows as 1.50, -2 as -2.00, and 0
            // as empty.
            if (column.Alignment.Equals(HorizontalAlignment.Right) && column.HideZeroValue)
            {
                if (column.ColumnType.Equals(ControlTypeCode.IntegerNumber))
                {
                    stringFormat = "#";
                }
                else
                {
                    var tmpStringFormat = "#0.00##";
                    stringFormat = tmpStringFormat + ";-" + tmpStringFormat + ";##";
                }
            }
            var verticalAlignment = _cellEdit_IsMemo ? VerticalAlignment.Top.ToString() : VerticalAlignment.Center.ToString();

            if (string.IsNullOrWhiteSpace(column.ValueConverterName))
            {
                if (column.Formatter != null)
                {
                    var resources = string.Empty;
                    var multiBinding = string.Empty;

                    resources = $@"<DataTemplate.Resources><converters:FormatterToObjectConverter x:Key=""ValueConverter""/></DataTemplate.Resources>";
                    multiBinding = $@"<TextBlock.Text><MultiBinding Converter=""{{StaticResource ValueConverter}}"" Mode=""OneWay""><Binding RelativeSource=""{{RelativeSource FindAncestor, AncestorType={{x:Type DataGridCell}}}}"" Path=""Column.Tag"" Mode=""OneWay"" IsAsync=""True"" /><Binding Mode=""OneWay"" IsAsync=""True"" /></MultiBinding></TextBlock.Text>";

                    var formatterTemplate = $@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:i=""http://schemas.microsoft.com/xaml/behaviors"" xmlns:converters=""clr-namespace:dnView.Converters;assembly=dnView"" xmlns:behaviors=""clr-namespace:dnView.Behaviors;assembly=dnView"">" + resources +
                        $@"<Grid><TextBox Name=""TextBox"" Text=""{{Binding ElementName=TextBlock, Path=Text, Mode=OneWay, IsAsync=True }}"" Visibility=""Collapsed"" VerticalContentAlignment=""Center"" VerticalAlignment=""Center"" HorizontalAlignment=""{column.Alignment.ToString()}""><i:Interaction.Behaviors><behaviors:SelectAllTextOnTripleClickBehavior/><behaviors:TextBoxTextBlockSwitchBehavior TextBlockElement=""{{Binding ElementName=TextBlock}}""/></i:Interaction.Behaviors></TextBox><TextBlock Name=""TextBlock"" TextTrimming=""CharacterEllipsis"" VerticalAlignment=""{verticalAlignment}"" HorizontalAlignment=""{column.Alignment.ToString()}"">" + multiBinding +
                        $@"<i:Interaction.Behaviors><behaviors:TextBlockTextBoxSwitchBehavior TextBoxElement=""{{Binding ElementName=TextBox}}""/></i:Interaction.Behaviors></TextBlock></Grid></DataTemplate>";

                    return new StringReader(formatterTemplate);
                }

                var mode = (column.IsEditable ? BindingMode.TwoWay : BindingMode.OneWay).ToString();
                string IsReadOnlyBinding = null;
                string TextWrapping = null;
                if (column.IsEditable)
                {
                    TextWrapping = @"TextWrapping = ""Wrap""";
                    IsReadOnlyBinding = $@"IsReadOnly=""{{Binding RelativeSource={{RelativeSource FindAncestor, AncestorType={{x:Type DataGridCell}}}}, Path=IsEditing, Converter={{converters:InverseBooleanConverter}}, Mode=OneWay}}""";
                }

                var templateString = $@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:i=""http://schemas.microsoft.com/xaml/behaviors""  xmlns:converters=""clr-namespace:dnView.Converters;assembly=dnView"" xmlns:behaviors=""clr-namespace:dnView.Behaviors;assembly=dnView""><Grid><TextBox Name=""TextBox"" " + IsReadOnlyBinding + $@" Visibility=""Collapsed"" VerticalContentAlignment=""Center"" VerticalAlignment=""Center"" HorizontalAlignment=""{column.Alignment.ToString()}"" Text=""{{Binding { column.Name}, Mode={mode}, IsAsync=True";

                if (!string.IsNullOrWhiteSpace(stringFormat))
                {
                    templateString += $", StringFormat={stringFormat}";
                }

                templateString += $@"}}""><i:Interaction.Behaviors><behaviors:SelectAllTextOnTripleClickBehavior/><behaviors:TextBoxTextBlockSwitchBehavior TextBlockElement=""{{Binding ElementName=TextBlock}}""/></i:Interaction.Behaviors></TextBox>";

                var templteBlockString = $@"<TextBlock Name=""TextBlock"" TextTrimming=""CharacterEllipsis"" VerticalAlignment=""{verticalAlignment}"" HorizontalAlignment=""{column.Alignment.ToString()}"" Text=""{{Binding {column.Name}, Mode={mode}, IsAsync=True";

                if (!string.IsNullOrWhiteSpace(stringFormat))
                {
                    templteBlockString += $", StringFormat={stringFormat}";
                }

                templteBlockString += $@"}}"" {TextWrapping}><i:Interaction.Behaviors><behaviors:TextBlockTextBoxSwitchBehavior TextBoxElement=""{{Binding ElementName=TextBox}}""/></i:Interaction.Behaviors></TextBlock>";

                if (column.IsEditable && (column.ColumnType.Equals(ControlTypeCode.Memo)))
                {
                    // Editable memo columns set RowMemo and wrap the text in a vertically
                    // scrolling viewer, so long text stays inside the row height.
                    SetValue(RowMemoProperty, true);
                    templteBlockString = "<ScrollViewer HorizontalScrollBarVisibility=\"Disabled\" VerticalScrollBarVisibility = \"Auto\">" + templteBlockString + "</ScrollViewer>";
                }

                templateString += templteBlockString + @"</Grid></DataTemplate>";

                return new StringReader(templateString);
            }

            var template = $@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:i=""http://schemas.microsoft.com/xaml/behaviors"" xmlns:behaviors=""clr-namespace:dnView.Behaviors;assembly=dnView"" xmlns:converters=""clr-namespace:dnView.Converters;assembly=dnView""><DataTemplate.Resources><converters:{column.ValueConverterName} x:Key=""ValueConverter""/></DataTemplate.Resources><Grid><TextBox Name=""TextBox"" VerticalContentAlignment=""Center"" VerticalAlignment=""Center""  HorizontalAlignment=""{column.Alignment.ToString()}"" Visibility=""Collapsed"" Text=""{{Binding {column.Name}, Mode=OneWay, Converter={{StaticResource ValueConverter}}, IsAsync=True";

            if (!string.IsNullOrWhiteSpace(stringFormat))
            {
                template += $", StringFormat={stringFormat}";
            }

            if (!string.IsNullOrWhiteSpace(column.ValueConverterParameter))
            {
                template += $", ConverterParameter='{column.ValueConverterParameter}'";
            }

            template += $@"}}""><i:Interaction.Behaviors><behaviors:SelectAllTextOnTripleClickBehavior/><behaviors:TextBoxTextBlockSwitchBehavior TextBlockElement=""{{Binding ElementName=TextBlock}}""/></i:Interaction.Behaviors></TextBox><TextBlock Name=""TextBlock"" TextTrimming=""CharacterEllipsis"" VerticalAlignment=""{verticalAlignment}"" HorizontalAlignment=""{column.Alignment.ToString()}"" Text=""{{Binding {column.Name}, Mode=OneWay, Converter={{StaticResource ValueConverter}}, IsAsync=True";

            if (!string.IsNullOrWhiteSpace(stringFormat))
            {
                template += $", StringFormat={stringFormat}";
            }

            if (!string.IsNullOrWhiteSpace(column.ValueConverterParameter))
            {
                template += $", ConverterParameter='{column.ValueConverterParameter}'";
            }

            template += $@"}}""><i:Interaction.Behaviors><behaviors:TextBlockTextBoxSwitchBehavior TextBoxElement=""{{Binding ElementName=TextBox}}""/></i:Interaction.Behaviors></TextBlock></Grid></DataTemplate>";

            return new StringReader(template);
        }

        public override void OnApplyTemplate()
        {
            _scrollViewer = GetTemplateChild(_scrollViewerPartName) as ScrollViewer;
            if (_scrollViewer != null)
            {
                _scrollViewer.ScrollChanged += new ScrollChangedEventHandler(UpdateHighlightedText_OnScrollViewScrollChanged);
            }

            var scrollContentPresenter = this.GetVisualChild<ScrollContentPresenter>();
            if (scrollContentPresenter != null)
            {
                scrollContentPresenter.RequestBringIntoView += OnRequestBringIntoView;
            }

            base.OnApplyTemplate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return is swallowed unless a cell is being edited, so it neither commits a row nor
            // moves the selection otherwise.
            if (!e.Key.Equals(Key.Return) || _cellEdit_IsEditing)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            switch (e.Key)
            {
                case Key.Up:
                    // Up, Down, Home and End move only the selected index and mark the key as
                    // handled, so the grid's own current-cell navigation does not run as well.
                    if (SelectionUnit != DataGridSelectionUnit.FullRow)
                        return;
                    if (Items.Count > 1)
                    {
                        var selectedIndex = (int)GetValue(Selector.SelectedIndexProperty);
                        if (selectedIndex > 0)
                        {
                            SetValue(Selector.SelectedIndexProperty, --selectedIndex);
                            ScrollIntoView(GetValue(Selector.SelectedItemProperty));
                        }
                    }
                    e.Handled = true;
                    break;

                case Key.Down:
                    if (SelectionUnit != DataGridSelectionUnit.FullRow)
                        return;
                    if (Items.Count > 1)
                    {
                        var selectedIndex = (int)GetValue(Selector.SelectedIndexProperty);
                        if (selectedIndex < Items.Count - 1)
                        {
                            SetValue(Selector.SelectedIndexProperty, ++selectedIndex);
                            ScrollIntoView(GetValue(Selector.SelectedItemProperty));
                        }
                    }
                    e.Handled = true;
                    break;

                case Key.Home:
                    if (Items.Count > 1 && (int)GetValue(Selector.SelectedIndexProperty) > 0)
                    {
                        SetValue(Selector.SelectedIndexProperty, 0);
                        ScrollIntoView(GetValue(Selector.SelectedItemProperty));
                    }
                    e.Handled = true;
                    break;

                case Key.End:
                    if (Items.Count > 1 && (int)GetValue(Selector.SelectedIndexProperty) < Items.Count - 1)
                    {
                        SetValue(Selector.SelectedIndexProperty, Items.Count - 1);
                        ScrollIntoView(GetValue(Selector.SelectedItemProperty));
                    }
                    e.Handled = true;
                    break;

                case Key.PageUp:
                    if (_scrollViewer != null)
                    {
                        // With content scrolling by items, VerticalOffset and ViewportHeight count
                        // rows, so the selection jumps to the first or next-page row. Example:
                        // offset 20 and viewport 15 select row 20 on PageUp and row 35 on
                        // PageDown.
                        SetValue(Selector.SelectedIndexProperty, (int)_scrollViewer.VerticalOffset);
                    }
                    break;

                case Key.PageDown:
                    if (_scrollViewer != null)
                    {
                        SetValue(Selector.SelectedIndexProperty, (int)_scrollViewer.VerticalOffset + (int)_scrollViewer.ViewportHeight);
                    }
                    break;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            var selectedItem = GetValue(Selector.SelectedItemProperty);
            if (selectedItem != null)
            {
                ScrollIntoView(selectedItem);
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // A double click on a selection checkbox must not raise RowDoubleClick; the flag is
            // set by the checkbox and used up here.
            if (_isSelectionCheckBoxDoubleClicked)
            {
                _isSelectionCheckBoxDoubleClicked = false;
                return;
            }

            if (ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) is DataGridRow dataGridRow)
            {
                if (dataGridRow.IsEditing)
                {
                    e.Handled = true;
                    return;
                }

                RaiseEvent(new RoutedEventArgs
                {
                    RoutedEvent = RowDoubleClickEvent,
                    Source = dataGridRow
                });
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            if (ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) is DataGridRow dataGridRow)
            {
                // Selects the row as soon as the button goes down, so the selection is in place
                // before any cell starts editing.
                SetValue(Selector.SelectedItemProperty, dataGridRow.Item);
            }
        }

        protected override void OnSorting(DataGridSortingEventArgs e)
        {
            base.OnSorting(e);
            TableColumnModel tableColumn;
            DataGridColumn dataGridColumn = e.Column;
            if ((dataGridColumn as MentionDataGridTemplateColumn) is MentionDataGridTemplateColumn templateColumn &&
                (tableColumn = TableColumns.FirstOrDefault(c => c.Name == templateColumn.Name)) != null)
            {
                if (e.Column.SortDirection.HasValue)
                {
                    tableColumn.SortDirection = e.Column.SortDirection.ToString();
                }

                _sortedTableColumn = tableColumn;
            }
        }

        private void RaiseTableEvent(TableEventCode tableEvent, TableColumnModel tableColumn = null)
        {
            var e = new MentionDataGridEventArgs(TableEventOccurredEvent)
            {
                Source = this,
                Event = tableEvent,
                TableColumn = tableEvent.Equals(TableEventCode.Sorting) ? _sortedTableColumn : tableColumn
            };
            RaiseEvent(e);
        }

        private void SetSelectionHeaderCheckBoxIsCheckedProperty()
        {
            if (_selectionHeaderCheckBox != null)
            {
                // The header is checked only when every item is selected; an empty grid with a
                // count of 0 also comes out as checked.
                _selectionHeaderCheckBox.IsChecked = (int)GetValue(SelectionCountProperty) == Items.Count;
                RaiseTableEvent(TableEventCode.SelectionChanged);
            }
        }

        private void Unload()
        {
            object isVisible;
            if (!_isUnloading)
            {
                // Set first so that the TableColumns write below does not rebuild the columns
                // through SetColumns.
                _isUnloading = true;
                ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;

                // no need to cleanup if grid isn't visible
                if ((isVisible = GetValue(IsVisibleProperty)) is bool && (bool)isVisible)
                {
                    var id = GetValue(IdProperty) as string;
                    if (id != null && !string.IsNullOrWhiteSpace(id))
                    {
                        var tableColumns = new List<TableColumnModel>();
                        var columnsWidth = new Dictionary<string, object>();
                        // This is true only when there are items and the number of ascending sort
                        // descriptions is not equal to the item count; only then is a volatile
                        // sort direction saved.
                        var hasItems = (isVisible = GetValue(HasItemsProperty)) is bool && (bool)isVisible &&
                                       Items.SortDescriptions.Count(d => d.Direction.Equals(ListSortDirection.Ascending)) != Items.Count;

                        foreach (var column in Columns.OfType<MentionDataGridTemplateColumn>())
                        {
                            columnsWidth.Add(column.Name, column.ActualWidth);
                            var tableColumn = new TableColumnModel
                            {
                                Name = column.Name,
                                Caption = (column.Header as DataGridColumnHeader).Content as string,
                                DisplayIndex = column.DisplayIndex,
                                Width = column.ActualWidth,
                                IsVisible = column.IsVisible,
                                SortDirection = string.Empty
                            };

                            var tableColumns_ = GetValue(TableColumnsProperty) as IEnumerable<TableColumnModel>;
                            TableColumnModel tableColumnFromProperty;
                            if (tableColumns_ != null && ((tableColumnFromProperty = tableColumns_.FirstOrDefault(c => c.Name == column.Name)) != null))
                            {
                                // This deep-clones Filter without a null check, so each column
                                // model is expected to carry a filter.
                                tableColumn.Filter = tableColumnFromProperty.Filter.DeepClone();
                                if (tableColumnFromProperty.FrozenCount > 0)
                                {
                                    tableColumn.FrozenCount = tableColumnFromProperty.FrozenCount;
                                }
                            }

                            if ((isVisible = GetValue(TableSortingProperty)) is TableSortCode && ((TableSortCode)isVisible).Equals(TableSortCode.Fixed))
                            {
                                // Für die fixierte Spalte den SortDirection übernehmen
                                if (_fixedTableColumn?.Name.Length > 0 && _fixedTableColumn.Name.Equals(tableColumn.Name))
                                {
                                    tableColumn.SortDirection = _fixedTableColumn.SortDirection;
                                }
                            }
                            else if (hasItems && (isVisible = GetValue(TableSortingProperty)) is TableSortCode && ((TableSortCode)isVisible).Equals(TableSortCode.Volatile))
                            {
                                tableColumn.SortDirection = GetSortDirection(tableColumn.Name);
                            }
                            tableColumns.Add(tableColumn);
                        }

                        if (tableColumns.Count > 0)
                        {
                            SetValue(TableColumnsProperty, tableColumns);
                            WindowUserSettingsService.Save(WindowUserSettingsService.Context.Table, id, columnsWidth);
                        }
                    }

                    var scrollContentPresenter = this.GetVisualChild<ScrollContentPresenter>();
                    if (scrollContentPresenter != null)
                    {
                        scrollContentPresenter.RequestBringIntoView -= OnRequestBringIntoView;
                    }
                }
            }
        }

        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if ( this.ItemContainerGenerator.Status.Equals(GeneratorStatus.ContainersGenerated))
            {
                SetSelectionHeaderCheckBoxIsCheckedProperty();
                if (_sortedTableColumn != null)
                {
                    RaiseTableEvent(TableEventCode.Sorting);
                }
            }
        }

        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Verhindert ein internes scrolling wenn ein DataGrid Element erstellt wird
            e.Handled = e.OriginalSource is DataGridCell;
        }

        private void SelectionCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if ((GetValue(HasItemsProperty) is bool &&
                 (bool)GetValue(HasItemsProperty)) &&
                (GetValue(ItemsSourceProperty) as DataView) is DataView dataView &&
                (GetValue(SelectionBindingPathProperty) as string) is string selectionBindingPath &&
                sender is CheckBox checkBox)
            {
                int selectionCount;
                // Tag is true only for the header checkbox: checked, it sets the rows the view
                // shows to 1 and the rows hidden by its filter to 0; unchecked, every table row
                // to 0; then it recounts. A row checkbox only adjusts the count by one.
                if (checkBox.Tag is bool && (bool)checkBox.Tag)
                {
                    selectionCount = 0;
                    var visibleRows = new HashSet<DataRow>(dataView.Cast<DataRowView>().Select(x => x.Row));
                    foreach (DataRow dataRow in dataView.Table.Rows)
                    {
                        if (checkBox.IsChecked.HasValue && checkBox.IsChecked.GetValueOrDefault() && visibleRows.Contains(dataRow))
                        {
                            dataRow[selectionBindingPath] = 1;
                            selectionCount++;
                        }
                        else
                        {
                            dataRow[selectionBindingPath] = 0;
                        }
                    }
                    SetValue(SelectionCountProperty, selectionCount);
                }
                else
                {
                    selectionCount = (int)GetValue(SelectionCountProperty);
                    SetValue(SelectionCountProperty, checkBox.IsChecked.HasValue && checkBox.IsChecked.GetValueOrDefault() ? ++selectionCount : --selectionCount);
                }
            }
        }

        private void SelectionCheckBox_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            _isSelectionCheckBoxDoubleClicked = true;
        }

        private DataTemplate GetSelectionCheckBoxTemplate(bool isHeaderCheckBox = false, string selectionBindingPath = null)
        {
            var frameworkElementFactory = new FrameworkElementFactory(typeof(MentionCheckBox));
            // An editable checkbox column (own selectionBindingPath) is no selection and must not
            // change the selection count.
            if (selectionBindingPath == null)
                frameworkElementFactory.AddHandler(CheckBox.ClickEvent, new RoutedEventHandler(SelectionCheckBox_Click));
            frameworkElementFactory.SetValue(StyleProperty, GetValue(SelectionCheckBoxStyleProperty) as Style);
            frameworkElementFactory.SetValue(TagProperty, isHeaderCheckBox);

            if (isHeaderCheckBox)
            {
                frameworkElementFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SelectionHeaderCheckBox_Loaded));
            }
            else
            {
                frameworkElementFactory.AddHandler(Control.MouseDoubleClickEvent, new MouseButtonEventHandler(SelectionCheckBox_DoubleClick));
                frameworkElementFactory.SetBinding(
                    ToggleButton.IsCheckedProperty,
                    BindingService.GetTwoWayBinding(selectionBindingPath ?? GetValue(SelectionBindingPathProperty) as string));
            }

            return new DataTemplate { VisualTree = frameworkElementFactory };
        }

        private void SelectionHeaderCheckBox_Loaded(object sender, RoutedEventArgs e)
        {
            _selectionHeaderCheckBox = sender as CheckBox;
        }

        public DataGridColumnHeader GetColumnHeader(DataGridColumn column)
        {
            return GetColumnHeader(column, this);
        }

        private DataGridColumnHeader GetColumnHeader(DataGridColumn column, DependencyObject dependencyObject)
        {
            if (column != null)
            {
                // Depth-first search of the visual tree; returns null when the header is not
                // generated.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
                {
                    var child = VisualTreeHelper.GetChild(dependencyObject, i);

                    if (child is DataGridColumnHeader columnHeader && columnHeader.Column == column)
                    {
                        return columnHeader;
                    }

                    columnHeader = GetColumnHeader(column, child);

                    if (columnHeader != null)
                    {
                        return columnHeader;
                    }
                }
            }

            return null;
        }

        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DataGridColumnHeader dataGridColumnHeader &&
                dataGridColumnHeader.Tag is TableColumnModel tableColumn)
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt))
                {
                    tableColumn.IsSelected = !tableColumn.IsSelected;
                    SetColumnHeaderFontStyle(dataGridColumnHeader, tableColumn.IsSelected);
                    dataGridColumnHeader.Column.CanUserSort = false;
                }
                else if ((Keyboard.Modifiers & ModifierKeys.Control).Equals(ModifierKeys.Control))
                {
                    RaiseTableEvent(TableEventCode.Filtering, tableColumn);
                    dataGridColumnHeader.Column.CanUserSort = false;
                }
                else
                {
                    dataGridColumnHeader.Column.CanUserSort = true;
                }
            }
        }

        private void ColumnHeaderContextMenu_ItemClicked(object sender, RoutedEventArgs e)
        {
            if (e is MentionDataGridEventArgs tableEvent)
            {
                switch (tableEvent.Event)
                {
                    case TableEventCode.Freezing:
                    case TableEventCode.Searching:
                        if (IsSearchSupportedForColumnTypeCode(tableEvent.TableColumn.ColumnType))
                        {
                            if ((tableEvent.Event == TableEventCode.Freezing) || string.IsNullOrWhiteSpace(_searchTerm))
                            {
                                ConfigureColumnSearch();
                            }

                            if (!string.IsNullOrWhiteSpace(_searchTerm))
                            {
                                SearchColumn(tableEvent.TableColumn, (SelectedIndex + 1), _exactMatchingDuringSearch);
                            }
                        }
                        else
                        {
                            DialogService.Show(
                                WindowService.CurrentActivatedWindow,
                                "Die Suche unterstützt nur Textspalten.",
                                DialogTypeCode.Ok,
                                dnI18n.Properties.Resources._twtdsmain);
                        }

                        break;
                    case TableEventCode.Selection:
                        ToggleColumnSelection(tableEvent.TableColumn);
                        break;
                    case TableEventCode.Autosizing:
                        AutoSizeColumn(tableEvent.TableColumn.Name);
                        break;
                    case TableEventCode.AutosizingAll:
                        AutoSizeColumns();
                        break;
                    case TableEventCode.Filtering:
                        RaiseTableEvent(tableEvent.Event, tableEvent.TableColumn);
                        break;
                    case TableEventCode.Hiding:
                        HideColumn(tableEvent.TableColumn);
                        break;
                    case TableEventCode.SortingMode:
                        SetColumnSorting((TableSortCode)tableEvent.Data, tableEvent.TableColumn);
                        break;
                    case TableEventCode.FilteringActiveState:
                        TableFilterService.ToggleFilterActivity(tableEvent.TableColumn);
                        RaiseTableEvent(TableEventCode.FilteringActiveState, tableEvent.TableColumn);
                        break;
                    case TableEventCode.FreezingResettingFrozenColumnCounter:
                        SetFrozenColumnCount(tableEvent.TableColumn);
                        break;
                    default:
                        RaiseTableEvent(tableEvent.Event, null);
                        break;
                }
            }
        }

        private void ConfigureColumnSearch()
        {
            if (DialogService.ShowInputDialog(dnI18n.Properties.Resources._twtgridsuchen, CreateSearchTermConfigurationControls(), out var outputData))
            {
                _searchTerm = outputData[0].ToString();
                _exactMatchingDuringSearch = (bool)outputData[1];
                // Exact matching switches the highlighter to exact comparison, so that
                // highlighting follows the same rule as the row search.
                _inlineService.InlineServiceComparisonOption = _exactMatchingDuringSearch ? InlineServiceComparisonOption.Exact : InlineServiceComparisonOption.CaseSensitive;

                // Highlights from the previous term are cleared before the new term is used.
                RemoveHighlights(_displayedDataGridRows, _currentlySearchDataGridColumn);
            }
        }

        private IList<ControlModel> CreateSearchTermConfigurationControls() {
            return new List<ControlModel>
            {
                new ControlModel("searchTerm", ControlTypeCode.Text, dnI18n.Properties.Resources._tsg_291),
                new ControlModel("exactMatchingDuringSearch", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tsg_1958)
            };
        }

        private void SearchColumn(TableColumnModel tableColumnModel, int startingRowIndexForSearch, bool exactMatching, bool lastSearchHadNoHits = false)
        {
            var dataGridColumn = GetColumn(tableColumnModel.Name);

            if (dataGridColumn != null && 
            (GetValue(ItemsSourceProperty) as DataView) is DataView dataView)
            {
                // Changing the searched column clears the highlights in the previously searched
                // one.
                if (!(_currentlySearchDataGridColumn == dataGridColumn))
                {
                    RemoveHighlights(_displayedDataGridRows, _currentlySearchDataGridColumn);
                }

                _currentlySearchDataGridColumn = dataGridColumn;

                // The search runs over a table copied from the view, so row indexes follow the
                // view's current sort and filter and match SelectedIndex; searching the underlying
                // table directly would give indexes that point at the wrong rows.
                var dataRows = dataView.ToTable().Rows.Cast<DataRow>().ToList();
                var rowIndexOfNextSearchHit = GetRowIndexOfNextSearchHit(dataRows, dataGridColumn.Name, startingRowIndexForSearch, _searchTerm, _exactMatchingDuringSearch);

                // No hit from the starting row onward: search once more from row 0 with
                // lastSearchHadNoHits set, so the search wraps around; only a miss on that second
                // pass reports that nothing was found.
                if (rowIndexOfNextSearchHit == -1)
                {
                    if (lastSearchHadNoHits)
                    {
                        DialogService.Show(WindowService.CurrentActivatedWindow, dnI18n.Properties.Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden, DialogTypeCode.Message, dnI18n.Properties.Resources._twtdsmain);
                    }
                    else
                    {
                        SearchColumn(tableColumnModel, 0, exactMatching, true);
                    }
                }
                else
                {
                    // If the next hit is the row already selected, the search has wrapped back to
                    // where it began, so there are no further hits. Example: the only hit is row
                    // 4, row 4 is selected, the search starts at 5, misses, restarts at 0 and
                    // finds 4 again.
                    if (this.SelectedIndex == rowIndexOfNextSearchHit)
                    {
                        // The highlight is applied here too, because the row may have been
                        // selected before any highlight existed, for example after the table was
                        // filtered.
                        TryHighlightSearchHit(this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as DataGridRow, dataGridColumn, _searchTerm, _exactMatchingDuringSearch); // auch beim ersten mal machen, falls eine Filterung der Tabelle stattfand
                        DialogService.Show(WindowService.CurrentActivatedWindow, "Es wurden keine weiteren Treffer gefunden.", DialogTypeCode.Ok, dnI18n.Properties.Resources._twtdsmain);
                    }
                    else
                    {
                        this.UnselectAll();
                        this.SelectedIndex = rowIndexOfNextSearchHit;

                        // ToList takes a snapshot, because selecting a row can scroll and load or
                        // unload rows, which changes _displayedDataGridRows while it is being
                        // walked.
                        foreach (DataGridRow dataGridRow in _displayedDataGridRows.ToList())
                        {
                            TryHighlightSearchHit(dataGridRow, dataGridColumn, _searchTerm, _exactMatchingDuringSearch);
                        }
                    }
                }
            }
        }

        private void RemoveHighlights(IEnumerable<DataGridRow> dataGridRows, MentionDataGridTemplateColumn dataGridColumn)
        {
            if (dataGridColumn != null && dataGridRows.Any())
            {
                foreach (DataGridRow dataGridRow in dataGridRows)
                {
                    TextBlock dataGridCellTextBlock = TryToGetTextBlockOfGridCell(dataGridColumn, dataGridRow);
                    if (dataGridCellTextBlock != null)
                    {
                        var columnText = dataGridCellTextBlock.Text;
                        // Clearing the inlines and setting Text again removes highlight runs but
                        // keeps the plain text.
                        dataGridCellTextBlock.Inlines.Clear();
                        dataGridCellTextBlock.Text = columnText;
                    }
                }
            }
        }

        private bool IsSearchSupportedForColumnTypeCode(ControlTypeCode columnTypeCode)
        {
            return columnTypeCode == ControlTypeCode.Text;
        }

        private int GetRowIndexOfNextSearchHit(List<DataRow> dataRows, string gridColumnName, int startingRowIndexForSearch, string searchTerm, bool exactMatching)
        {
            // FindIndex throws ArgumentOutOfRangeException when startingRowIndexForSearch is
            // greater than the row count; a start equal to the count returns -1, which triggers
            // the wrap-around. The search term is always matched against the trimmed cell text.
            return dataRows.FindIndex(startingRowIndexForSearch, dataRow => TextsMatching(dataRow[gridColumnName].ToString(), searchTerm, exactMatching));
        }

        private void TryHighlightSearchHit(DataGridRow dataGridRow, MentionDataGridTemplateColumn dataGridColumn, string searchTerm, bool exactMatching)
        {
            if (dataGridRow != null)
            {
                var dataGridColumnText = GetColumnTextOfDataGridRow(dataGridColumn.Name, dataGridRow);

                if (TextsMatching(dataGridColumnText, searchTerm, exactMatching))
                {
                    HighlightSearchHit(dataGridColumn, dataGridRow, searchTerm);
                }
            }
        }

        private bool TextsMatching(string sourceText, string searchTerm, bool exactMatching = false)
        {
            // Exact matching compares the trimmed text case-sensitively and ordinally; the other
            // mode ignores case. A null sourceText would throw here, but DBNull converts to an
            // empty string and is therefore handled.
            return exactMatching ? sourceText.Trim() == searchTerm : sourceText.Trim().IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) > -1;
        }

        private string GetColumnTextOfDataGridRow(string gridColumnName, DataGridRow dataGridRow)
        {
            var dataRowView = dataGridRow.Item as DataRowView;
            return dataRowView[gridColumnName].ToString();
        }

        private void HighlightSearchHit(DataGridColumn dataGridColumn, DataGridRow dataGridRow, string searchTerm)
        {
            TextBlock dataGridCellTextBlock = TryToGetTextBlockOfGridCell(dataGridColumn, dataGridRow);

            if (dataGridCellTextBlock != null && !string.IsNullOrWhiteSpace(dataGridCellTextBlock.Text))
            {
                // The trimmed text replaces the cell's inlines, so after highlighting, the leading
                // and trailing spaces are no longer shown.
                var columnText = dataGridCellTextBlock.Text.Trim();
                dataGridCellTextBlock.Inlines.Clear();
                dataGridCellTextBlock.Inlines.AddRange(_inlineService.HighlightText(columnText, searchTerm));
            }
        }

        private TextBlock TryToGetTextBlockOfGridCell(DataGridColumn dataGridColumn, DataGridRow dataGridRow)
        {
            var dataGridCellContent = dataGridColumn.GetCellContent(dataGridRow);
            TextBlock dataGridCellContainedTextBlock = null;
            if (dataGridCellContent != null)
            {
                dataGridCellContainedTextBlock = dataGridCellContent.FindDescendant<TextBlock>();
            }
            return dataGridCellContainedTextBlock;
        }

        private void OnLoadingRow(object sender, DataGridRowEventArgs dataGridRowEventArgumgents)
        {
            // Tracks the row containers that are currently realized, so that highlighting only
            // touches rows that are visible.
            _displayedDataGridRows.Add(dataGridRowEventArgumgents.Row);
        }

        private void OnUnloadingRow(object sender, DataGridRowEventArgs dataGridRowEventArgumgents)
        {
            _displayedDataGridRows.Remove(dataGridRowEventArgumgents.Row);
        }

        private void UpdateHighlightedText_OnScrollViewScrollChanged(object sender, ScrollChangedEventArgs scrollChangedEventArguments)
        {
            if (_currentlySearchDataGridColumn != null)
            {
                foreach (var dataGridRow in _displayedDataGridRows)
                {
                    TryHighlightSearchHit(dataGridRow, _currentlySearchDataGridColumn, _searchTerm, _exactMatchingDuringSearch);
                }
            }
        }

        private void ToggleColumnSelection(TableColumnModel tableColumn)
        {
            tableColumn.IsSelected = !tableColumn.IsSelected;
            var dataGridColumn = GetColumn(tableColumn.Name);

            if (dataGridColumn != null)
            {
                SetColumnHeaderFontStyle(dataGridColumn.Header as DataGridColumnHeader, tableColumn.IsSelected);
            }
        }

        private void AutoSizeColumn(string columnName)
        {
            if (GetColumn(columnName) is MentionDataGridTemplateColumn dataGridColumn)
            {
                dataGridColumn.Width = DataGridLength.Auto;
            }
        }

        private void AutoSizeColumns()
        {
            foreach (var column in Columns.OfType<MentionDataGridTemplateColumn>())
            {
                column.Width = DataGridLength.Auto;
            }
        }

        private void HideColumn(TableColumnModel tableColumn)
        {
            tableColumn.IsVisible = false;
            tableColumn.SortDirection = string.Empty;

            if (_sortedTableColumn == tableColumn)
            {
                _sortedTableColumn = null;
                // Hiding the sorted column clears every sort on the default view, not only the
                // sort for this column.
                System.Windows.Data.CollectionViewSource.GetDefaultView(GetValue(ItemsSourceProperty))?.SortDescriptions.Clear();
                RaiseTableEvent(TableEventCode.SortingRemoved);
            }

            if (_fixedTableColumn == tableColumn)
            {
                _fixedTableColumn = null;
                SetValue(TableSortingProperty, TableSortCode.None);
            }
            RaiseTableEvent(TableEventCode.Hidden, tableColumn);
        }

        private void SetColumnSorting(TableSortCode tableSorting, TableColumnModel tableColumn)
        {
            SetValue(TableSortingProperty, tableSorting);
            if (tableSorting.Equals(TableSortCode.Fixed))
            {
                _fixedTableColumn = tableColumn;
                // A fixed sort keeps the column's current direction, or Ascending if it is not
                // sorted.
                _fixedTableColumn.SortDirection = GetSortDirection(_fixedTableColumn.Name);
                if (string.IsNullOrWhiteSpace(_fixedTableColumn.SortDirection))
                {
                    _fixedTableColumn.SortDirection = ListSortDirection.Ascending.ToString();
                }
            }
        }

        private void SetFrozenColumnCount(TableColumnModel tableColumn)
        {
            var frozenColumnCount = 0;
            MentionDataGridTemplateColumn dataGridColumn;
            if (tableColumn.FrozenCount == 0 &&
                (dataGridColumn = GetColumn(tableColumn.Name)) != null)
            {
                // Freezes every column up to and including this one. Example: display index 2
                // freezes 3 columns. If the column was already frozen, the count goes back to 0.
                frozenColumnCount = (int)dataGridColumn.GetValue(DataGridColumn.DisplayIndexProperty) + 1;
                foreach (var column in GetValue(TableColumnsProperty) as IEnumerable<TableColumnModel>)
                {
                    column.FrozenCount = 0;
                }
            }
            SetValue(FrozenColumnCountProperty, tableColumn.FrozenCount = frozenColumnCount);
        }

        private void ColumnHeaderContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            (sender as MentionDataGridColumnHeaderContextMenu).Refresh((TableSortCode)GetValue(TableSortingProperty), _sortedTableColumn?.Caption, _fixedTableColumn?.Caption);
        }

        private void SetColumnHeaderFontStyle(DataGridColumnHeader columnHeader, bool isSelected)
        {
            columnHeader.FontStyle = isSelected ? FontStyles.Italic : FontStyles.Normal;
            columnHeader.ContextMenu.FontStyle = FontStyles.Normal;
        }

        private MentionDataGridTemplateColumn GetColumn(string columnName)
        {
            return Columns.OfType<MentionDataGridTemplateColumn>().FirstOrDefault(c => c.Name == columnName);
        }

        private string GetSortDirection(string columnName)
        {
            if (GetValue(HasItemsProperty) is bool && (bool)GetValue(HasItemsProperty))
            {
                foreach (SortDescription sortDescription in Items.SortDescriptions)
                {
                    if (sortDescription.PropertyName == columnName)
                    {
                        return sortDescription.Direction.ToString();
                    }
                }
            }

            return string.Empty;
        }

        private void SaveCellEditCommand_Execute(object parameter)
        {
            // Commits only when the cell content is still hosted in a DataGridCell.
            if (parameter is DataGridCellInfo dataGridCellInfo && dataGridCellInfo.Column.GetCellContent(dataGridCellInfo.Item).Parent is DataGridCell)
            {
                _cellEdit_DontAskUserForAcceptChanges = true;
                CommitEdit();
            }
        }

        protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
            MentionDataGridTemplateColumn dataGridColumn;

            if (e.EditAction == DataGridEditAction.Commit &&
                (dataGridColumn = e.Column as MentionDataGridTemplateColumn) != null &&
                _cellEdit_IsEditing)
            {

                var rowData = e.EditingElement.DataContext;

                if (rowData is DataRowView dataRowView && !string.IsNullOrWhiteSpace(_cellEdit_RecordName))
                {
                    // The values are compared with Equals, so an unchanged value that is read back
                    // as a new box does not count as changed.
                    if (!Equals(dataRowView[_cellEdit_RecordName], _cellEdit_OldValue))
                    {
                        bool isSaveRecordAccepted;

                        if (!dataGridColumn.IgnoreEditDialog && !_cellEdit_DontAskUserForAcceptChanges)
                        {
                            var dialogAnswer = DialogService.Show(
                                WindowService.CurrentActivatedWindow,
                                "Änderungen speichern?",
                                DialogTypeCode.AskYesNo);

                            isSaveRecordAccepted = dialogAnswer.HasValue && dialogAnswer.GetValueOrDefault();
                        }
                        else
                        {
                            isSaveRecordAccepted = true;
                        }

                        if (isSaveRecordAccepted)
                        {
                            // Pushes the editor's pending values into the row before the copy
                            // below; the old value is then written back into the copy, so handlers
                            // receive both the new row and the row as it was before the edit.
                            e.EditingElement.BindingGroup.UpdateSources();

                            var oldValues = TableDataService.CreateCopy(dataRowView.Row, null);
                            oldValues[_cellEdit_RecordName] = _cellEdit_OldValue;
                            var mentionDataGridCommitRowEventArgs = new MentionDataGridCommitRowEventArgs(dataRowView.Row, oldValues, CommitRowChangesEvent, _cellEdit_RecordName);
                            RaiseEvent(mentionDataGridCommitRowEventArgs);

                            // State is set by the CommitRowChanges handlers. Commit ends editing;
                            // Error shows the message and restores the old value; ValidationError
                            // cancels the edit ending and refocuses the editor.
                            switch (mentionDataGridCommitRowEventArgs.State)
                            {
                                case MentionDataGridCommitRowEventArgs.RowActionStatus.Commit:
                                    _cellEdit_IsEditing = false;
                                    break;
                                case MentionDataGridCommitRowEventArgs.RowActionStatus.Error:
                                    DialogService.Show(
                                        WindowService.CurrentActivatedWindow,
                                        mentionDataGridCommitRowEventArgs.ErrorMessage,
                                        DialogTypeCode.Error);
                                    dataRowView[_cellEdit_RecordName] = _cellEdit_OldValue;
                                    break;
                                case MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError:
                                    DialogService.Show(
                                        WindowService.CurrentActivatedWindow,
                                        mentionDataGridCommitRowEventArgs.ErrorMessage,
                                        DialogTypeCode.Error);
                                    e.EditingElement.Focus();
                                    e.Cancel = true;
                                    // Focus and selection are put back after the current
                                    // edit-ending pass has finished, because changing them during
                                    // that pass would be overridden by the grid's own commit
                                    // handling.
                                    Dispatcher.BeginInvoke(() =>
                                    {
                                        SelectedItem = e.EditingElement.DataContext;
                                        var actionTextBox = e.EditingElement.GetVisualChild<ActionTextBox>();
                                        if (actionTextBox != null)
                                        {
                                            FocusManager.SetFocusedElement(actionTextBox, actionTextBox.TextBox);
                                            Keyboard.Focus(actionTextBox.TextBox);
                                        }
                                    });
                                    break;
                            }

                            RefreshStyleSelector();
                        }
                        else
                        {
                            dataRowView[_cellEdit_RecordName] = _cellEdit_OldValue;
                        }

                        // The no-ask flag is reset after every committed change, so it covers only
                        // the save that set it through SaveCellEditCommand_Execute.
                        _cellEdit_DontAskUserForAcceptChanges = false;
                    }
                    else
                    {
                        _cellEdit_IsEditing = false;
                    }

                    // Tab navigation is checked after the edit has ended, so that moving to the
                    // next editable cell starts from the committed state.
                    SetFocusOnTabPressedKey(e.Column);
                }
            }
            base.OnCellEditEnding(e);
        }

        private void RefreshStyleSelector()
        {
            if (!_cellEdit_IsEditing)
            {
                // _selectedIndexBeforeChanging is recorded when the text editor is built. This
                // assumes SelectedItem is a DataRowView and that the row container at that index
                // is still generated.
                var selectedRow = (SelectedItem as DataRowView).DataView[_selectedIndexBeforeChanging];
                (this.ItemContainerGenerator.ContainerFromIndex(_selectedIndexBeforeChanging) as DataGridRow).Style = RowStyleSelector.SelectStyle(selectedRow, this);
            }
        }

        private void SetFocusOnTabPressedKey(DataGridColumn column)
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher?.BeginInvoke(() =>
            {
                MentionDataGridTemplateColumn dataGridColumn;
                // Runs later on the dispatcher, so the edit has fully ended and
                // _cellEdit_IsEditing reflects the outcome. A failed validation keeps it true,
                // which blocks moving to the next cell.
                if (!_cellEdit_IsEditing && Keyboard.IsKeyDown(Key.Tab))
                {
                    var columnIndex = Columns.IndexOf(column);
                    if (columnIndex != -1)
                    {
                        // Wenn TAB-Taste gedrückt wurde, dann nachfolgende Spalten durchsuchen.
                        columnIndex++;
                        // On the last column, moving on wraps to the first column of the next row,
                        // except on the last displayed row, where columnIndex stays past the end
                        // and no cell is found.
                        bool isLastColumn = column.Equals(Columns.Last());
                        bool isLastDataRow = SelectedItem is DataRowView dataRowView && dataRowView.Equals(_displayedDataGridRows.Last().Item);
                        if (isLastColumn && !isLastDataRow)
                        {
                            columnIndex = 0;
                            SelectedIndex = SelectedIndex + 1;
                        }

                        // edit first found cell which is editable
                        foreach (var nextColumn in Columns.Skip(columnIndex))
                        {
                            var dataGridCell = GetCell(SelectedIndex, Columns.IndexOf(nextColumn));
                            if (dataGridCell != null &&
                                (dataGridColumn = dataGridCell.Column as MentionDataGridTemplateColumn) != null &&
                                dataGridColumn.IsReadOnly == false)
                            {
                                dataGridCell.IsEditing = true;
                                CurrentCell = new DataGridCellInfo(dataGridCell);
                                // The editing template is sealed and its content is loaded so that
                                // the factory delegate runs now and captures this cell's record
                                // name and old value.
                                dataGridColumn.CellEditingTemplate.Seal();
                                dataGridColumn.CellEditingTemplate.LoadContent();

                                _cellEdit_IsEditing = true;

                                break;
                            }
                        }
                    }
                }
            });
        }

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            base.OnBeginningEdit(e);
            _cellEdit_IsEditing = !e.Cancel;
        }

        private DataTemplate GetEditableColumnCellTemplate(TableColumnModel column)
        {
            var columnTemplate = TemplateGeneratorFactory.CreateDataTemplate(() =>
            {
                DependencyObject cellEditingControl = null;
                if (column.ColumnType.Equals(ControlTypeCode.DropdownList) || column.ColumnType.Equals(ControlTypeCode.DropdownListNoMerge))
                {
                    var listValues = dnI18n.DDlistCap.GetListCap(column.ValueConverterParameter);
                    var dropDownListEditor = new CaptionComboBoxView
                    {
                        IsCaptionVisible = false,
                        ItemsSource = listValues
                    };

                    // The record name and old value are taken from CurrentCell and SelectedItem
                    // when the template content is created; OnCellEditEnding relies on them to
                    // detect changes and to restore the old value.
                    if (SelectedItem is DataRowView dataRow)
                    {
                        _cellEdit_RecordName = (CurrentCell.Column as MentionDataGridTemplateColumn).Name;
                        _cellEdit_OldValue = dataRow[_cellEdit_RecordName];
                        // Only BaseListZeroIndexConverter is accepted by name; an empty or null
                        // name means no converter, and any other name throws when the editor is
                        // built.
                        IValueConverter converter = column.ValueConverterName?.Trim() switch
                        {
                            nameof(BaseListZeroIndexConverter) => new BaseListZeroIndexConverter { ListValues = listValues },
                            null => null,
                            "" => null,
                            _ => throw new NotSupportedException(),
                        };

                        dropDownListEditor.ComboBox.SetBinding(Selector.SelectedItemProperty, new Binding(_cellEdit_RecordName) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay, Converter = converter, Source = (CurrentCell.Column.GetCellContent(CurrentCell.Item).Parent as DataGridCell)?.DataContext });
                        dropDownListEditor.SelectedItem = dataRow[_cellEdit_RecordName];
                        dropDownListEditor.ComboBox.IsDropDownOpen = true;
                    }

                    // A new dropdown selection saves at once, without asking, because
                    // SaveCellEditCommand_Execute sets the no-ask flag.
                    dropDownListEditor.SelectionChanged += (object sender, RoutedEventArgs e) => { SaveCellEditCommand_Execute(CurrentCell); };
                    cellEditingControl = dropDownListEditor;
                }
                else
                {
                    // Remembered so that RefreshStyleSelector can restyle this row after the save.
                    _selectedIndexBeforeChanging = SelectedIndex;
                    var actionTextBox = new ActionTextBox
                    {
                        IsActionCommandEnabled = true,
                        ActionCommand = new DelegateCommand(SaveCellEditCommand_Execute),
                        ActionCommandParameter = CurrentCell,
                        IconName = "CheckBox",
                        ControlType = column.ColumnType,
                        WatermarkText = column.Watermark
                    };

                    if (SelectedItem is DataRowView dataRow)
                    {
                        _cellEdit_RecordName = (CurrentCell.Column as MentionDataGridTemplateColumn).Name;
                        _cellEdit_OldValue = dataRow[_cellEdit_RecordName];
                        // Number columns update their source only on lost focus, so a half-typed
                        // value is not pushed into the row while the input mask is still in use.
                        actionTextBox.TextBox.SetBinding(TextBox.TextProperty, new Binding(_cellEdit_RecordName) { UpdateSourceTrigger = column.ColumnType.Equals(ControlTypeCode.IntegerNumber) ||
                                                                                                                                       column.ColumnType.Equals(ControlTypeCode.DecimalNumber) ? UpdateSourceTrigger.LostFocus : UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay, Source = (CurrentCell.Column.GetCellContent(CurrentCell.Item).Parent as DataGridCell)?.DataContext });
                        actionTextBox.Text = dataRow[_cellEdit_RecordName].ToString();
                    }

                    if (column.ColumnType.Equals(ControlTypeCode.DecimalNumber) || column.ColumnType.Equals(ControlTypeCode.IntegerNumber))
                    {
                        Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(actionTextBox.TextBox).Add(new TextBoxInputRegExBehaviour { InputMask = column.InputMask });
                    }

                    // Focus and selection are set once the editor is in the visual tree; doing
                    // this inside the factory would act on a control that is not yet displayed.
                    System.Windows.Threading.Dispatcher.CurrentDispatcher?.BeginInvoke((ActionTextBox actTextBox) =>
                    {
                        FocusManager.SetFocusedElement(actTextBox, actTextBox.TextBox);
                        switch (column.ColumnType)
                        {
                            case ControlTypeCode.Text:
                                actTextBox.TextBox.SelectAll();
                                break;
                            case ControlTypeCode.IntegerNumber:
                            case ControlTypeCode.DecimalNumber:
                            case ControlTypeCode.Memo:
                                actTextBox.TextBox.ScrollToEnd();
                                break;
                        }
                        Keyboard.Focus(actTextBox.TextBox);
                    }, actionTextBox);

                    cellEditingControl = actionTextBox;
                }

                return cellEditingControl;
            });
            return columnTemplate;
        }

        // Ruft die entsprechende Zelle für eine bestimmte DataGridRow und DataGridColumn auf.
        public DataGridCell GetCell(int rowIndex, int columnIndex)
        {
            var dataGridRow = GetRow(rowIndex);

            if (dataGridRow != null)
            {
                var cellsPresenter = dataGridRow.GetVisualChild<DataGridCellsPresenter>();
                // A cell outside the view is not generated; it is scrolled into view and looked up
                // once more, which can still give null.
                var dataGridCell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                
                if (dataGridCell == null)
                {
                    // Die angeforderten Zelle liegt nicht im sichtbaren Bereich, daher scrollen, um sie sichtbar zu machen.
                    ScrollIntoView(dataGridRow, Columns[columnIndex]);
                    dataGridCell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                }
                
                return dataGridCell;
            }
            return null;
        }

        // Ruft die DataGridRow für eine bestimmte Zeile auf.
        public DataGridRow GetRow(int rowIndex)
        {
            var dataGridRow = (DataGridRow)this.ItemContainerGenerator.ContainerFromIndex(rowIndex);

            if (dataGridRow == null)
            {
                // Die angeforderten Zeile liegt nicht im sichtbaren Bereich, daher scrollen, um sie sichtbar zu machen.
                this.UpdateLayout();
                // Throws if rowIndex is outside Items.
                ScrollIntoView(this.Items[rowIndex]);
                dataGridRow = (DataGridRow)this.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            }
            return dataGridRow;
        }
        #endregion
    }
}
