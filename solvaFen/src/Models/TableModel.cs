using System.Data;

namespace solvaFen.Models
{
    /// <summary>
    /// The table of a form: its name, the columns it shows, the filter values its read gets, and
    /// the rows the grid binds to through DataView.
    /// </summary>
    public class TableModel : NotifyPropertyChanged
    {
        #region Properties

        public string Id { get; set; }
        /// <summary>
        /// The name the reads and writes of the data layer get; it is the id unless another name
        /// is given.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The column that marks the selected rows of a multi-select; null or empty for none.
        /// </summary>
        public string SelectionColumnName { get; set; }
        public IList<TableColumnModel> Columns { get; set; }
        /// <summary>
        /// The columns as the form declares them, before the user's settings are applied.
        /// </summary>
        public IList<TableColumnModel> DefaultColumns { get; set; }
        public string FilterValue { get; set; }
        public string FilterValue2 { get; set; }
        public IList<string> FilterValueList { get; set; } = new List<string>();
        /// <summary>
        /// The filter text and the column filters are applied to the rows while this is true.
        /// </summary>
        public bool IsFilterEnabled { get; set; } = true;
        public DataView DataView
        {
            get => _dataView;
            set
            {
                _dataView = value;
                OnPropertyChanged(nameof(DataView));
            }
        }
        public string StatusText
        {
            get => _statusText;
            set
            {
                _statusText = value;
                OnPropertyChanged(nameof(StatusText));
            }
        }
        public string SortingInfo { get; set; }
        /// <summary>
        /// The sum of the column the user summed last; null while no column is summed.
        /// </summary>
        public object ColumnSum { get; set; }
        public int SelectionCount
        {
            get => _selectionCount;
            set
            {
                _selectionCount = value;
                OnPropertyChanged(nameof(SelectionCount));
            }
        }
        public bool IsFocused
        {
            get => _isFocused;
            set
            {
                _isFocused = value;
                OnPropertyChanged(nameof(IsFocused));
            }
        }
        /// <summary>
        /// The styles SetStyle gave: each row (or the named column of a row) for which the
        /// condition holds is shown in that style.
        /// </summary>
        public List<(ContentStyleCode Style, Func<DataRow, bool> Condition, TableElementCode Element, string ColumnName)> TableStyleSelectors
        {
            get => _tableStyleSelectors;
            set
            {
                _tableStyleSelectors = value;
                OnPropertyChanged(nameof(TableStyleSelectors));
            }
        }

        #endregion

        #region Constructors

        public TableModel() { }

        public TableModel(string id = null, string name = "", IList<TableColumnModel> columns = null, IList<TableColumnModel> defaultColumns = null, string filterValue = "", string filterValue2 = "",
            // The names the forms of dnView give the same values (or values this model does not
            // keep), as they call the constructor: the table, and the values its read gets.
            string tabelle = null, string tableName = null, string BaseTableName = null, IList<TableColumnModel> Columns = null,
            string strAdditionalInfo = null, string filter = null, string key = null, string arg = null,
            string Parameter0 = null, string Parameter1 = null, object order = null, object foreignFields = null,
            object alphaTabPar = null, object originalName = null, object functionName = null, object translateList = null,
            object afterLoadTableFunction = null, object forceQueryResultOrderBy = null, object orderByField = null, object filterExpression = null,
            object Guid = null, object ValueConverters = null, object columnMappings = null, object readOnlyReason = null,
            object rightContentCaption = null, string preset = null, string orderBy = "", string groupBy = "")
        {
            id ??= tabelle ?? tableName ?? BaseTableName;
            Id = id;
            Name = string.IsNullOrEmpty(name) ? id : name;
            // Columns stay null until a form gives them; a search without columns then shows its preset columns.
            this.Columns = columns ?? Columns;
            DefaultColumns = defaultColumns;
            FilterValue = filterValue;
            FilterValue2 = filterValue2;
            // The forms name the read's first filter value so.
            if (preset != null) FilterValue = preset;
            // The values the read gets, in its order; a filter given beside the additional info is
            // the read's second value.
            FilterValue = strAdditionalInfo ?? filter ?? key ?? arg ?? Parameter0 ?? FilterValue;
            if (strAdditionalInfo != null) FilterValue2 = filter ?? FilterValue2;
            FilterValue2 = Parameter1 ?? FilterValue2;
        }

        #endregion

        #region Methods

        public void SetStyle(ContentStyleCode style, Func<DataRow, bool> predicate, TableElementCode element = TableElementCode.Row, string columnName = null, params string[] columnNames)
        {
            var selectors = TableStyleSelectors ?? new List<(ContentStyleCode, Func<DataRow, bool>, TableElementCode, string)>();
            selectors.Add((style, predicate, element, columnName));
            // A form may name several columns for the same style.
            foreach (string name in columnNames) selectors.Add((style, predicate, element, name));
            TableStyleSelectors = selectors;
        }

        /// <summary>
        /// Adds a plain column for each name.
        /// </summary>
        public void AddColumns(IEnumerable<string> names)
        {
            Columns ??= new List<TableColumnModel>();
            foreach (string name in names)
            {
                Columns.Add(new TableColumnModel(name));
            }
        }

        #endregion

        #region Fields

        private DataView _dataView;
        private string _statusText;
        private int _selectionCount;
        private bool _isFocused;
        private List<(ContentStyleCode Style, Func<DataRow, bool> Condition, TableElementCode Element, string ColumnName)> _tableStyleSelectors;

        #endregion
    }
}
