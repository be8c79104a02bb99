/*
 * Describes one table column: its name, caption, control type, alignment, converter settings, an
 * optional per-row value function (Formatter), an optional per-row edit predicate (EditWhen) and a
 * filter. Of the members declared here, only those with an XmlElement order (CanSort,
 * DisplayIndex, Filter, SortDirection, IsVirtual, FrozenCount, IsCardActive) are written by XML
 * serialization; the rest are XmlIgnore and live only in memory. The long constructor applies its
 * primary parameters first, then checks alternative parameter names in a fixed order, so when
 * several target one member the last one supplied wins. The alias properties at the end read and
 * write the same few members, so setting one changes every other alias mapped to that member.
 */
using solvaFen.Attributes;
using solvaFen.Enums;
using System;
using System.Data;
using System.Windows;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [Serializable]
    public partial class TableColumnModel : BaseDataColumnModel
    {
        #region Properties

        /// <summary>
        /// The main constructor defaults this to Text, while the parameterless constructor leaves
        /// it at the enum's default value.
        /// </summary>
        [XmlIgnore]
        [DefaultValue]
        public ControlTypeCode ColumnType
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsDefaultValueVisible
        {
            get;
            set;
        }

        /// <summary>
        /// The main constructor fills this from valueConverterName, then TitleConverter,
        /// converterString and controlFormatConverter; the last non-null one in that order wins.
        /// </summary>
        [XmlIgnore]
        [DefaultValue]
        public string ValueConverterName
        {
            get;
            set;
        }

        /// <summary>
        /// The main constructor fills this from valueConverterParameter, then converterParameter,
        /// listname, TitleConverterParameter, param and controlFormatParameter; the last non-null
        /// one wins, and an empty string still counts as supplied.
        /// </summary>
        [XmlIgnore]
        [DefaultValue]
        public string ValueConverterParameter
        {
            get;
            set;
        }

        [XmlIgnore]
        [DefaultValue]
        public string VirtualFilterColumns
        {
            get;
            set;
        }

        [XmlIgnore]
        public string Vfps
        {
            get;
            set;
        }

        [XmlIgnore]
        public string ExportExpression
        {
            get;
            set;
        }

        /// <summary>
        /// Saved to XML; like SortDirection, FrozenCount and IsCardActive, it carries DefaultValue
        /// with CanUserOverwrite set, while the other DefaultValue members leave that setting off.
        /// </summary>
        [XmlElement(Order = 5)]
        [DefaultValue(CanUserOverwrite = true)]
        public int DisplayIndex
        {
            get;
            set;
        }

        [XmlElement(Order = 7)]
        [DefaultValue(CanUserOverwrite = true)]
        public string SortDirection
        {
            get;
            set;
        }

        /// <summary>
        /// Starts true even through the parameterless constructor, because the initializer runs
        /// before any constructor body; the main constructor then sets it from canSort and, if
        /// given, autoSort.
        /// </summary>
        [XmlElement (Order = 4)]
        public bool CanSort { get; set; } = true;

        /// <summary>
        /// Stays NaN until something assigns it; no constructor sets it and it is never written to
        /// XML.
        /// </summary>
        [XmlIgnore]
        public double Width { get; set; } = double.NaN;

        [XmlElement(Order = 8)]
        [DefaultValue]
        public bool IsVirtual
        {
            get;
            set;
        }

        /// <summary>
        /// Derived, not stored: a column counts as editable whenever EditWhen holds a predicate,
        /// even one that returns false for every row. The constructor and the IsReadOnly,
        /// IsEditEnabled and AllowEdit setters all work by assigning or clearing EditWhen.
        /// </summary>
        [XmlIgnore]
        public bool IsEditable
        {
            get
            {
                return this.EditWhen != null;
            }
        }

        [XmlIgnore]
        [DefaultValue]
        public bool IgnoreEditDialog
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool ShowEditIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Decides per row whether a cell may be edited; null means the column is not editable at
        /// all. XmlIgnore keeps it out of XML, which XmlSerializer could not write as a delegate
        /// anyway.
        /// </summary>
        [XmlIgnore]
        [DefaultValue]
        public Predicate<DataRow> EditWhen
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsSelected
        {
            get;
            set;
        }

        [XmlIgnore]
        [DefaultValue]
        public bool HideZeroValue
        {
            get;
            set;
        }

        /// <summary>
        /// Created by the initializer, so it is non-null right after either constructor; the
        /// canFilter argument and the IsSearchColumn and IsFilterEnabled aliases write straight
        /// into this instance.
        /// </summary>
        [XmlElement (Order = 6)]
        public TableColumnFilterModel Filter { get; set; } = new TableColumnFilterModel();

        /// <summary>
        /// The main constructor accepts this under many parameter names (getter, valueFunc,
        /// converter, func and others) and keeps the last non-null one in its order of checks.
        /// </summary>
        [XmlIgnore]
        [DefaultValue]
        public Func<DataRow, object> Formatter
        {
            get;
            set;
        }

        [XmlElement(Order = 9)]
        [DefaultValue(CanUserOverwrite = true)]
        public int FrozenCount
        {
            get;
            set;
        }

        [XmlIgnore]
        [DefaultValue]
        public CardContentTypeCode CardContentType
        {
            get;
            set;
        }

        /// <summary>
        /// True for every CardContentType except None, which is the main constructor's default.
        /// </summary>
        [XmlIgnore]
        public bool IsCardAllowed
        {
            get
            {
                return !this.CardContentType.Equals(CardContentTypeCode.None);
            }
        }

        /// <summary>
        /// Initialized true, so the parameterless constructor also yields an enabled column.
        /// </summary>
        [XmlIgnore]
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Saved to XML and true by default; no constructor parameter sets it.
        /// </summary>
        [XmlElement(Order = 10)]
        [DefaultValue(CanUserOverwrite = true)]
        public bool IsCardActive { get; set; } = true;

        /// <summary>
        /// Filled from inputMask, then replaced by format and then numberFormat when those are
        /// non-empty; FormatPictureTemplate aliases it.
        /// </summary>
        [XmlIgnore]
        public string InputMask
        {
            get;
            set;
        }

        /// <summary>
        /// Stays Stretch unless a constructor argument or one of the alignment aliases changes it.
        /// </summary>
        [XmlIgnore]
        public HorizontalAlignment Alignment { get; set; } = HorizontalAlignment.Stretch;

        #endregion

        #region Constructor

        /// <summary>
        /// Chosen by a call with no arguments instead of the all-optional constructor; only the
        /// property initializers run, so Name stays null and ColumnType keeps its type default
        /// instead of being assigned Text. XmlSerializer also needs this form to create instances.
        /// </summary>
        public TableColumnModel()
        {}

        /// <summary>
        /// Every parameter is optional, so new TableColumnModel(name: "Amount", getter: f) stores
        /// Name "amount" and Formatter f, and the rest take these defaults. Name and name are
        /// separate parameters that differ only by case.
        /// </summary>
        public TableColumnModel(string name = null, string caption = "", ControlTypeCode columnType = ControlTypeCode.Text, HorizontalAlignment alignment = HorizontalAlignment.Stretch, bool isDefaultValueVisible = true, string valueConverterName = "", string valueConverterParameter = "", bool canSort = true, string vfps = "", string exportExpression = "", bool isVirtual = false, bool isVisible = true, bool isEnabled = true, bool isEditable = false, bool ignoreEditDialog = false, bool showEditIcon = false, bool hideZeroValue = false, string virtualFilterColumns = "", Func<DataRow, object> formatter = null, Predicate<DataRow> editWhen = null, CardContentTypeCode cardContentType = CardContentTypeCode.None, string inputMask = "",
            // The names the forms of dnView use for the same values (or for values this model does
            // not keep), as they call the constructor.
            string Name = null, Func<DataRow, object> getter = null, object alwaysVisibleOutOfCard = null,
            object captionCanChange = null, string format = null, object readOnlyReason = null,
            ControlTypeCode? controlTypeCode = null, HorizontalAlignment? horizontalContentAlignment = null, object isPrimaryKey = null,
            object dbMapsTo = null, object allowEditCaption = null, object minWidthXaml = null,
            bool? isColumnHidden = null, object canBeFilteredInGrid = null, bool? isVisibleInGrid = null,
            Func<DataRow, object> valueFunc = null, Func<DataRow, object> getValueFromDataRow = null, Func<DataRow, object> converter = null,
            bool? autoSort = null, bool? visibility = null, object isReadOnly = null,
            ControlTypeCode? controlType = null, HorizontalAlignment? haAlignment = null, Func<DataRow, object> calcFunc = null,
            Func<DataRow, object> fAnzeigeDatenumwandlung = null, Func<DataRow, object> getValueFunc = null, Func<DataRow, object> getCellContent = null,
            bool? isEdit = null, Func<DataRow, object> xformatter = null, object isCellselectable = null,
            object fmGrp = null, string columnName = null, string converterParameter = null,
            object MandatoryField = null, Func<DataRow, object> value = null, object xorderExpression = null,
            object canFilter = null, object isCellReadOnly = null, object isHeaderVisible = null,
            Func<DataRow, object> getValue = null, Func<DataRow, object> Converter = null, bool? defaultVisible = null,
            Func<DataRow, object> rowValueFunc = null, string TitleConverter = null, string converterString = null,
            Func<DataRow, object> dataBinding = null, ControlTypeCode? type = null, Func<DataRow, object> generateCalucatedColumn = null,
            object isNumber = null, object supressTranslationAndBackup = null, Func<DataRow, object> refresh = null,
            object shouldShowOnWindowOpeningForFilledColumns = null, object isDistinctFilterColumn = null, Func<DataRow, object> elementFunc = null,
            string numberFormat = null, object IsReadOnly = null, string listname = null,
            string TitleConverterParameter = null, bool? showInTable = null, Func<DataRow, object> filterFunc = null,
            Func<DataRow, object> customField = null, string param = null, string label = null,
            Func<DataRow, object> func = null, bool? showColumn = null, string description = null,
            HorizontalAlignment? horizontalAlignment = null, bool? canEdit = null, object modelClass = null,
            object modelFunction = null, object useTranslation = null, object width = null,
            object valueMemberName = null, bool? hideColumn = null, object autoComplete = null,
            object filtered = null, object autoAdd = null, object hasDisabledItems = null,
            object accumulated = null, object listValues = null, object modeFunction = null,
            string controlFormatConverter = null, string controlFormatParameter = null, object isDelEditDisabled = null,
            object isMultiText = null, Func<DataRow, bool> locked = null, object visibleIsLink = null,
            Func<DataRow, bool> isVisble = null, object isSortAscending = null, object isEnableColumnVirtualization = null,
            object lockTime = null, string mentionSomeColumnNames = null)
        {
            // A null name stays null; the forms may give it under another name below.
            this.Name = name?.ToLowerInvariant();
            // The primary parameters are applied first; each alias checked below runs afterwards
            // and overwrites them when supplied.
            this.Caption = caption;            
            this.ColumnType = columnType;
            this.Alignment = alignment;
            this.IsDefaultValueVisible = isDefaultValueVisible;
            this.ValueConverterName = valueConverterName;
            this.ValueConverterParameter = valueConverterParameter;
            this.CanSort = canSort;
            this.Vfps = vfps;
            this.ExportExpression = exportExpression;
            this.IsVirtual = isVirtual;
            this.IsVisible = isVisible;
            this.IsEnabled = isEnabled;
            this.ShowEditIcon = showEditIcon;
            this.HideZeroValue = hideZeroValue;
            this.VirtualFilterColumns = virtualFilterColumns;
            this.Formatter = formatter;
            this.CardContentType = cardContentType;
            this.IgnoreEditDialog = ignoreEditDialog;
            this.InputMask = inputMask;

            // An explicit predicate beats isEditable; isEditable: true alone installs a predicate
            // that allows every row.
            if (editWhen != null)
                this.EditWhen = editWhen;
            else if (isEditable == true)
                this.EditWhen = (row) => true;
            // From here each alias is checked in turn, and a later one overwrites an earlier one
            // for the same member. Example: isColumnHidden: true together with showColumn: true
            // ends with IsVisible true, because showColumn is checked later.
            if (Name != null) this.Name = Name.ToLowerInvariant();
            if (getter != null) this.Formatter = getter;
            // Empty strings are skipped for format, numberFormat, label and description, while
            // other string aliases such as converterParameter skip only null.
            if (!string.IsNullOrEmpty(format)) this.InputMask = format;
            if (controlTypeCode.HasValue) this.ColumnType = controlTypeCode.Value;
            if (horizontalContentAlignment.HasValue) this.Alignment = horizontalContentAlignment.Value;
            // isColumnHidden and hideColumn are inverted: true hides the column.
            if (isColumnHidden.HasValue) this.IsVisible = !isColumnHidden.Value;
            if (isVisibleInGrid.HasValue) this.IsVisible = isVisibleInGrid.Value;
            if (valueFunc != null) this.Formatter = valueFunc;
            if (getValueFromDataRow != null) this.Formatter = getValueFromDataRow;
            if (converter != null) this.Formatter = converter;
            if (autoSort.HasValue) this.CanSort = autoSort.Value;
            if (visibility.HasValue) this.IsVisible = visibility.Value;
            if (controlType.HasValue) this.ColumnType = controlType.Value;
            if (haAlignment.HasValue) this.Alignment = haAlignment.Value;
            if (calcFunc != null) this.Formatter = calcFunc;
            if (fAnzeigeDatenumwandlung != null) this.Formatter = fAnzeigeDatenumwandlung;
            if (getValueFunc != null) this.Formatter = getValueFunc;
            if (getCellContent != null) this.Formatter = getCellContent;
            // isEdit and canEdit add an allow-all predicate only when none exists yet, so they
            // never replace editWhen or the one from isEditable.
            if (isEdit == true && this.EditWhen == null) this.EditWhen = (row) => true;
            if (xformatter != null) this.Formatter = xformatter;
            // Lowercased like name and Name, so a name set through the constructor is always
            // stored in lower case.
            if (columnName != null) this.Name = columnName.ToLowerInvariant();
            if (converterParameter != null) this.ValueConverterParameter = converterParameter;
            if (value != null) this.Formatter = value;
            if (getValue != null) this.Formatter = getValue;
            if (Converter != null) this.Formatter = Converter;
            if (defaultVisible.HasValue) this.IsVisible = defaultVisible.Value;
            if (rowValueFunc != null) this.Formatter = rowValueFunc;
            if (TitleConverter != null) this.ValueConverterName = TitleConverter;
            if (converterString != null) this.ValueConverterName = converterString;
            if (dataBinding != null) this.Formatter = dataBinding;
            if (type.HasValue) this.ColumnType = type.Value;
            if (generateCalucatedColumn != null) this.Formatter = generateCalucatedColumn;
            if (refresh != null) this.Formatter = refresh;
            if (elementFunc != null) this.Formatter = elementFunc;
            // Checked after format, so numberFormat wins when both are non-empty.
            if (!string.IsNullOrEmpty(numberFormat)) this.InputMask = numberFormat;
            if (listname != null) this.ValueConverterParameter = listname;
            if (TitleConverterParameter != null) this.ValueConverterParameter = TitleConverterParameter;
            if (showInTable.HasValue) this.IsVisible = showInTable.Value;
            if (filterFunc != null) this.Formatter = filterFunc;
            if (customField != null) this.Formatter = customField;
            if (param != null) this.ValueConverterParameter = param;
            // label and then description replace caption only when non-empty; description wins
            // over label.
            if (!string.IsNullOrEmpty(label)) this.Caption = label;
            if (func != null) this.Formatter = func;
            if (showColumn.HasValue) this.IsVisible = showColumn.Value;
            if (!string.IsNullOrEmpty(description)) this.Caption = description;
            if (horizontalAlignment.HasValue) this.Alignment = horizontalAlignment.Value;
            if (canEdit == true && this.EditWhen == null) this.EditWhen = (row) => true;
            if (hideColumn.HasValue) this.IsVisible = !hideColumn.Value;
            if (controlFormatConverter != null) this.ValueConverterName = controlFormatConverter;
            if (controlFormatParameter != null) this.ValueConverterParameter = controlFormatParameter;
            // The columns a virtual column is searched by ("A + B"), as VirtualFilterColumns takes them.
            if ((xorderExpression ?? mentionSomeColumnNames) is string underlyingColumns) this.VirtualFilterColumns = underlyingColumns;
            // Only an actual bool changes the filter; any other object, including null, leaves
            // Filter.IsEnabled as the filter model set it.
            if (canFilter is bool filterEnabled) this.Filter.IsEnabled = filterEnabled;
            // The rows whose cell may be edited.
            if (locked != null) this.EditWhen = row => locked(row);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies field by field, so the copy shares the same Filter object and delegates with the
        /// original: changing copy.Filter.IsEnabled changes the original's filter too, until a new
        /// Filter is assigned to the copy.
        /// </summary>
        public TableColumnModel ShallowCopy()
        {
            return (TableColumnModel)this.MemberwiseClone();
        }

        public override string ToString()
        {
            // For a column built with name "Amount", type Text and caption "Amount", this returns
            // 'amount' Typ:Text, Caption:Amount, since the constructor lowercased the name.
            return $"'{Name}' Typ:{ColumnType}, Caption:{Caption}";
        }

        #endregion

        #region The names the forms of dnView set values under (the first map to the members above)
        /// <summary>
        /// Unlike the constructor's name parameters, this setter stores the value without
        /// lowercasing it.
        /// </summary>
        [XmlIgnore] public string FieldName { get => Name; set => Name = value; }
        [XmlIgnore] public HorizontalAlignment HtAlignment { get => Alignment; set => Alignment = value; }
        [XmlIgnore] public HorizontalAlignment HorizontalContentAlignment { get => Alignment; set => Alignment = value; }
        /// <summary>
        /// Setting true clears EditWhen; setting false keeps an existing predicate or else installs
        /// one that allows every row.
        /// </summary>
        [XmlIgnore] public bool IsReadOnly { get => !IsEditable; set => EditWhen = value ? null : EditWhen ?? (row => true); }
        /// <summary>
        /// Mirrors IsReadOnly: true keeps an existing predicate or installs an allow-all one, and
        /// false clears it.
        /// </summary>
        [XmlIgnore] public bool IsEditEnabled { get => IsEditable; set => EditWhen = value ? EditWhen ?? (row => true) : null; }
        [XmlIgnore] public bool EnableSort { get => CanSort; set => CanSort = value; }
        [XmlIgnore] public bool IsSortEnabled { get => CanSort; set => CanSort = value; }
        /// <summary>
        /// Inverse of IsVisible, so setting IsHidden true sets IsVisible false.
        /// </summary>
        [XmlIgnore] public bool IsHidden { get => !IsVisible; set => IsVisible = !value; }
        [XmlIgnore] public string ConverterName { get => ValueConverterName; set => ValueConverterName = value; }
        [XmlIgnore] public string ConverterParameter { get => ValueConverterParameter; set => ValueConverterParameter = value; }
        [XmlIgnore] public string FormatPictureTemplate { get => InputMask; set => InputMask = value; }
        [XmlIgnore] public Func<DataRow, object> ValueSelector { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> ValueHandler { get => Formatter; set => Formatter = value; }
        /// <summary>
        /// Both forward to the Filter instance and so need Filter to be non-null when used.
        /// </summary>
        [XmlIgnore] public bool IsSearchColumn { get => Filter.IsFullTextSearchActive; set => Filter.IsFullTextSearchActive = value; }
        [XmlIgnore] public bool IsFilterEnabled { get => Filter.IsEnabled; set => Filter.IsEnabled = value; }
        [XmlIgnore] public bool IsValueHidden { get; set; }
        [XmlIgnore] public bool IsCopyEnabled { get; set; }
        [XmlIgnore] public bool IsDefaultSummaryFunctionCount { get; set; }
        [XmlIgnore] public string StringFormat { get; set; }
        [XmlIgnore] public string Watermark { get; set; }
        [XmlIgnore] public object RowFilter { get; set; }
        // The other forms the forms of dnView call the constructor in, and the names they set the
        // members above by.
        public TableColumnModel(string name, ControlTypeCode columnType) : this(name, "", columnType) { }
        /// <summary>
        /// Each shorter constructor forwards to the main one with an empty caption and
        /// ControlTypeCode.Text, unless it takes that value itself.
        /// </summary>
        public TableColumnModel(string name, Func<DataRow, object> formatter) : this(name, "", ControlTypeCode.Text, formatter: formatter) { }
        /// <summary>
        /// A null caption becomes an empty string before forwarding.
        /// </summary>
        public TableColumnModel(string name, string caption, Func<DataRow, object> formatter) : this(name, caption ?? "", ControlTypeCode.Text, formatter: formatter) { }
        public TableColumnModel(string name, bool isVisible, Func<DataRow, object> formatter) : this(name, "", ControlTypeCode.Text, isVisible: isVisible, formatter: formatter) { }
        [XmlIgnore] public HorizontalAlignment HorizontalAlignment { get => Alignment; set => Alignment = value; }
        [XmlIgnore] public HorizontalAlignment HorizontalAlignmentCell { get => Alignment; set => Alignment = value; }
        /// <summary>
        /// Reads true only for right alignment; setting true right-aligns, while setting false
        /// leaves Alignment as it was, so a right-aligned column still reads true afterwards.
        /// </summary>
        [XmlIgnore] public bool IsNumberColumn { get => Alignment == HorizontalAlignment.Right; set => Alignment = value ? HorizontalAlignment.Right : Alignment; }
        [XmlIgnore] public ControlTypeCode ControlType { get => ColumnType; set => ColumnType = value; }
        /// <summary>
        /// Unlike IsEditEnabled, setting true replaces any existing predicate with one that allows
        /// every row, so a narrower editWhen is lost.
        /// </summary>
        [XmlIgnore] public bool AllowEdit { get => IsEditable; set => EditWhen = value ? (row) => true : null; }
        [XmlIgnore] public string ConverterCell { get => ValueConverterName; set => ValueConverterName = value; }
        [XmlIgnore] public string ConverterParameterCell { get => ValueConverterParameter; set => ValueConverterParameter = value; }
        /// <summary>
        /// All of these read and write Formatter, so assigning any one of them replaces the value
        /// function that every other alias returns.
        /// </summary>
        [XmlIgnore] public Func<DataRow, object> CustomValueGetter { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> FuncCell { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> ValueFunc { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> Function { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> ConverterFunction { get => Formatter; set => Formatter = value; }
        [XmlIgnore] public Func<DataRow, object> NumericFormattedValueFunc { get => Formatter; set => Formatter = value; }
        #endregion
    }
}
