/*
 * Describes one form control (its type, caption, grid placement, lookup table, command and value)
 * as a node that can hold child controls, so a whole form becomes a tree through Controls. Of the
 * members declared here, only Column, Row, IsPreview, Controls and IsEnabledInPreview are written
 * by the XmlSerializer; everything marked XmlIgnore lives only at run time. The large constructor
 * first assigns its primary parameters and then lets the alternate names the forms use overwrite
 * them in a fixed order, so the last alternate given for a member wins. The alias properties at
 * the end read and write the same primary members, so a value set under any name is seen under all
 * of them.
 */
using solvaFen.Attributes;
using solvaFen.Enums;
using solvaFen.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [Serializable]
    [XmlInclude(typeof(StockControlModel))]
    public partial class ControlModel : BaseDataColumnModel
    {
        #region Properties
        /// <summary>
        /// Plain auto-properties like this one raise no PropertyChanged, so a bound view does not
        /// see later changes to them; only the properties with backing fields notify.
        /// </summary>
        [XmlIgnore]
        public string BindablePropertyName { get; set; }

        /// <summary>
        /// Set from description, then overwritten by helpText, strToolTip or toolTipContent in that
        /// order when they are non-empty; the Tooltip alias reads and writes the same value.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "Description")]
        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        [XmlIgnore]
        public bool IsAdditionalContentCaption { get; set; }

        /// <summary>
        /// Defaults to ControlTypeCode.Text in the constructor. The type decides whether value, key
        /// and tag become the CommandParameter (Button) or value and its alternates become
        /// DefaultValue (any other type), so every type alias is resolved before that step.
        /// </summary>
        [XmlIgnore]
        public ControlTypeCode ControlType
        {
            get => _controltype;
            set
            {
                _controltype = value;
                OnPropertyChanged("ControlType");
            }
        }

        /// <summary>
        /// The constructor can replace it with converter, sourceConverter, Converter,
        /// ValueConverter, controlFormatConverter and _valueConverter, in that order, so
        /// _valueConverter wins when several are given.
        /// </summary>
        [XmlIgnore]
        public IValueConverter ValueConverter { get; set; }
        /// <summary>
        /// Goes with ValueConverter. The ValueConverterParameter alias and the constructor's
        /// convertParameter also write here.
        /// </summary>
        [XmlIgnore]
        public object ConverterParemeter { get; set; }

        /// <summary>
        /// Items for list-type controls. itemSource, itemsSource, listCap, list and
        /// comboBoxItemsSource replace listValues in that order, so passing both itemsSource and
        /// list keeps list.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "ItemsSource")]
        public IEnumerable ListValues
        {
            get => _listValues;
            set
            {
                _listValues = value;
                OnPropertyChanged("ListValues");
            }
        }

        /// <summary>
        /// Serialized as element 4. The constructor's column is overridden by cellColumn, x,
        /// gridColumn and columnIndex in that order, so column 0 with x: 2 and columnIndex: 5 ends
        /// at 5.
        /// </summary>
        [XmlElement(Order = 4)]
        [DefaultValue]
        public int Column { get; set; } = 0;

        [XmlIgnore]
        public bool IsIndented { get; set; }

        [XmlElement(Order = 6)]
        [DefaultValue]
        public bool IsPreview
        {
            get{ return true;}
            set
            { }
        }

        /// <summary>
        /// For non-button controls the constructor first applies setValue, initialValue and
        /// DefaultValue, then takes the first non-null of value, content, text, cbChecked,
        /// receivingValue, filterValue and dbfValue, so value outranks them all. For a Button,
        /// value goes to CommandParameter instead and this keeps the earlier result.
        /// </summary>
        [XmlIgnore]
        public object DefaultValue { get; set; }

        [XmlIgnore]
        [TwoWayBindable(true, "IsFocused")]
        public bool IsFocused
        {
            get => _isFocused;
            set
            {
                _isFocused = value;
                OnPropertyChanged("IsFocused");
            }
        }

        /// <summary>
        /// Set from isFocusedOnEdit, then overwritten near the end of the constructor by the first
        /// non-null of isKeyField, isPrimaryKey, isKey and _isKey, but only if that value is a
        /// bool. A non-null string in isKeyField therefore leaves it unchanged even when isKey
        /// holds a bool.
        /// </summary>
        [XmlIgnore]
        public bool IsFocusedOnEdit { get; set; }

        /// <summary>
        /// Starts as an empty string through the constructor. columnNamesToLookup, then
        /// AditionalValues, then the first non-null of the lookup-table chain overwrite it, and
        /// that last chain applies only when its first non-null value is a string. The Tag alias
        /// shares this value.
        /// </summary>
        [XmlIgnore]
        public string ReferenceTableName
        {
            get => _referenceTableName;
            set
            {
                _referenceTableName = value;
                OnPropertyChanged("ReferenceTableName");
            }
        }

        [XmlIgnore]
        public bool HideZeroValue { get; set; }

        /// <summary>
        /// Child controls, serialized as element 7 so the XML nests the tree. It stays null unless
        /// a list is passed. More than a dozen alternate list parameters can replace it, the latest
        /// in source order winning (containedControls beats children, for example), and several
        /// alias properties expose the same list.
        /// </summary>
        [XmlElement(Order = 7)]
        public List<ControlModel> Controls { get; set; }

        /// <summary>
        /// CorrespondingControlName overrides targetName in the constructor; LinkedWith is an alias
        /// for it.
        /// </summary>
        [XmlIgnore]
        public string TargetName { get; set; }
        [XmlIgnore]
        public string AliasName { get; set; }

        /// <summary>
        /// Serialized as element 8. It has no alias and is set only from isEnabledInPreview.
        /// </summary>
        [XmlElement(Order = 8)]
        public bool IsEnabledInPreview { get; set; }

        [XmlIgnore]
        public List<string> Bindings { get; set; }

        /// <summary>
        /// Resolved in layers. First commandParameter, then CommandParameter,
        /// ButtonCommandParameter, commandParam, commandValue, strCommandParameter,
        /// buttonCommandParameter and buttonCommand, then the first non-null of execute, method,
        /// command and the rest, and for a Button finally value, key or tag. A Button given both
        /// execute and value therefore ends with value.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "CommandParameter")]
        public object CommandParameter
        { 
            get => _commandParameter;
            set
            {
                _commandParameter = value;
                OnPropertyChanged("CommandParameter");
            }
        }

        /// <summary>
        /// Assigned after the alias section, but no alias touches it, so only
        /// selectedValueParameterIndex sets it.
        /// </summary>
        [XmlIgnore]
        public int SelectedValueParameterIndex { get; set; }

        /// <summary>
        /// The inverse of enabled. Read-only style parameters (isReadOnly, readOnly, nonEditable,
        /// isOnlyRead, wReadOnly, disabled, isOnlyReadonly) copy their value, enabled-style ones
        /// (isEnabled, enabled, IsEnabled, isenabled, blnIsEnabled) negate it, and the last one in
        /// constructor order wins: isReadOnly: true with isEnabled: true gives true, then false.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "IsDisabled")]
        public bool IsDisabled
        {
            get => _isDisabled;
            set
            {
                _isDisabled = value;
                OnPropertyChanged("IsDisabled");
            }
        }

        /// <summary>
        /// enabledWhileEditing is negated into it, so enabledWhileEditing: false makes it true.
        /// IsValueReadOnly is its alias.
        /// </summary>
        [XmlIgnore]
        public bool IsDisabledInEditMode { get; set; }

        [XmlIgnore]
        [TwoWayBindable(true, "IsNewControl")]
        public bool IsNew
        {
            get => _isNew;
            set
            {
                _isNew = value;
                OnPropertyChanged("IsNew");
            }
        }

        [XmlIgnore]
        public int RangePosition { get; set; }

        /// <summary>
        /// Written by isRequired, required, IsRequired and mandatoryDate in that order, so
        /// mandatoryDate: false overrides isRequired: true. IsRequired and IsMandatory are property
        /// aliases for it.
        /// </summary>
        [XmlIgnore]
        public bool IsMandatoryInput { get; set; }

        [XmlIgnore]
        public string DialogAction { get; set; }

        [XmlIgnore]
        [TwoWayBindable(true, "CaptionClickAction")]
        public Action CaptionClickAction { get; set; }

        /// <summary>
        /// showLabel and then showCaption override isCaptionVisible in the constructor.
        /// </summary>
        [XmlIgnore]
        public bool IsCaptionVisible { get; set; } = true;
        /// <summary>
        /// Replaced by controlSizeCode, widthSize, ControlSize, cellSize, controlSizeGrid and
        /// controlSizeVariant in that order, and last by size when size holds a ControlSizeCode.
        /// The Size alias maps here, while the Height alias maps to RowSpan.
        /// </summary>
        [XmlIgnore]
        public ControlSizeCode ControlSize { get; set; }
        /// <summary>
        /// Defaults to 1. colspan, cellColumnSpan, colSpan, gridColumnSpan and intColumnSpan can
        /// replace it in that order. The Width and ColSpan aliases read it, so Width is a span
        /// count, not a measure.
        /// </summary>
        [XmlIgnore]
        public int ColumnSpan { get; set; } = 1;

        /// <summary>
        /// Serialized as element 5. It starts at -1, and the constructor changes it only when row
        /// or cellRow is given (cellRow applied last).
        /// </summary>
        [XmlElement(Order = 5)]
        [DefaultValue]
        public int Row { get; set; } = -1;
        /// <summary>
        /// Defaults to 1 and is replaced by spanRows, cellRowSpan, rows, intRowSpan, RowSpan,
        /// rowspan and lineSpan in that order; Height is its alias.
        /// </summary>
        [XmlIgnore]
        public int RowSpan { get; set; } = 1;
        [XmlIgnore]
        public int PreviewRows { get; set; } = 1;
        [XmlIgnore]
        [DefaultValue]
        public bool Lookupable {get;set;}

        [XmlIgnore]
        public bool IsDraggable { get; set; } = true;

        /// <summary>
        /// The initializer's -1 holds only for the parameterless constructor. The other constructor
        /// assigns tabIndex (default 0) and then Taborder if given, so a control built that way
        /// without either has 0.
        /// </summary>
        [XmlIgnore]
        public int TabIndex { get; set; } = -1;

        /// <summary>
        /// Unit and then advisedUnit override additionalText in the constructor; the Unit and
        /// SuffixCode properties are aliases for it.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "AdditionalText")]
        public string AdditionalText
        {
            get => _additionalText;
            set
            {
                _additionalText = value;
                OnPropertyChanged("AdditionalText");
            }
        }

        [XmlIgnore]
        public string InputMask { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Needed where an instance is made without arguments, as XmlSerializer requires. Every
        /// member keeps its initializer here, so TabIndex stays -1 and ControlType keeps its enum
        /// default rather than Text.
        /// </summary>
        public ControlModel() {}
        /// <summary>
        /// Optional arguments cover most members. IsNew, AliasName, InputMask and
        /// CaptionClickAction have no parameter and keep their initial values; Row and
        /// IsMandatoryInput are set only through the names the forms use for them.
        /// Assigning the notifying properties here already raises PropertyChanged.
        /// </summary>
        public ControlModel(
            string name = null,
            ControlTypeCode controlType = ControlTypeCode.Text,
            string caption = null,
            string bindablePropertyName = "",
            string description = null,
            bool isAdditionalContentCaption = false,
            IValueConverter valueConverter = null,
            object converterParameter = null,
            IEnumerable listValues = null,
            int column = 0, int columnSpan = 1, int rowSpan = 1, int previewRows = 1,
            bool isIndented = false, bool isPreview = true, bool isEnabledInPreview = false,
            bool isFocused = false, bool isFocusedOnEdit = false, bool isDraggable = true,
            int tabIndex = 0,
            string referenceTableName = "",
            bool hideZeroValue = false,
            List<ControlModel> controls = null, 
            bool isVisible = true, 
            string targetName = "",
            List<string> bindings = null, 
            object commandParameter = null,            
            bool isCaptionVisible = true,
            bool isDisabled = false,
            int rangePosition = 0,
            object defaultValue = null,
            string dialogAction = null,
            bool lookupable = false,
            bool isDisabledInEditMode = false,
            string additionalText = "",
            ControlSizeCode controlSize = ControlSizeCode.Auto,
            int selectedValueParameterIndex = 0,
            // The names the forms of dnView use for the same values (or for values this model does
            // not keep), as they call the constructor.
            ControlTypeCode? type = null, int? cellColumn = null, IValueConverter converter = null,
            object getsHistoryStatus = null, bool? isReadOnly = null, bool? isEnabled = null,
            string field = null, object isInsertable = null, bool? isRequired = null,
            object dataType = null, bool? enabled = null, ControlTypeCode? typeCode = null,
            string dbMapsTo = null, object readMethod = null, object stringFormat = null,
            object sibling = null, ControlSizeCode? controlSizeCode = null, object iTabFocusOrder = null,
            int? x = null, IEnumerable itemSource = null, int? gridColumn = null,
            object isTabStop = null, object isReadOnlyByRight = null, object readOnlyReason = null,
            object contextCode = null, object iControlCardCollapseOrder = null, object isJustCaptionWhenInTextbox = null,
            object isColumnHidden = null, object readOnlyReasonByRight = null, object conditionalConversionList = null,
            object isSearchable = null, object markEmptyControlSign = null, object detectUserInput = null,
            object captionBackupText = null, bool? enabledWhileEditing = null, object isKey = null,
            string Unit = null, object isKeyboard = null, IValueConverter sourceConverter = null,
            object labelWidth = null, ControlSizeCode? widthSize = null, IEnumerable itemsSource = null,
            object readOnlyInCreate = null, bool? required = null, object enableControlIfIsDialog = null,
            object size = null, List<ControlModel> subControls = null, object inlineEdit = null,
            object wErlaubt = null, bool? readOnly = null, List<ControlModel> items = null,
            int? colspan = null, List<ControlModel> childControls = null, int? spanRows = null,
            string helpText = null, object tableKind = null, List<ControlModel> childs = null,
            object isPrimaryKey = null, object setValue = null, object key = null,
            object tableName = null, List<ControlModel> children = null, int? row = null,
            object value = null, object dto = null, List<ControlModel> panelChildren = null,
            List<ControlModel> groupElements = null, int? cellRowSpan = null, object execute = null,
            object tag = null, object method = null, object orderId = null,
            object isSummary = null, object buttonCommand = null, object visibleOnlyOnHover = null,
            object isPanelInView = null, object isWithButton = null, bool? IsVisible = null,
            int? Taborder = null, bool? IsEnabled = null, object visibility = null,
            object addbedforminsert = null, object alternativeSearchMentionKey = null, object content = null,
            object maxCount = null, object isUpperCase = null, object lastOnRow = null,
            object CommandParameter = null, int? cellColumnSpan = null, object allowFocus = null,
            object textPropertiesName = null, object lookupName = null, object cbChecked = null,
            bool? showLabel = null, object isVisibilityInGrid = null, object dependingPropertyName = null,
            object initialValue = null, object Command = null, string Label = null,
            object sender = null, string labelText = null, object iSDenyHorizonzalMaxSizeBinding = null,
            object convertParameter = null, string advisedUnit = null, object ButtonCommandSave = null,
            object ButtonCommandParameter = null, bool? isenabled = null, object filterValue = null,
            object isKeyField = null, object isStretched = null, string Name = null,
            bool? visibleState = null, object isEditable = null, object parentValues = null,
            object reloadParentValuesOnIdChanged = null, int? colSpan = null, object parameter = null,
            object dependentOn = null, object dependingOrder = null, object lookupTable = null,
            string labelContent = null, object linkedControlName = null, object tabIndexBis = null,
            object commandParam = null, object dataBase = null, object blnIsGrand = null,
            bool? nonEditable = null, ControlTypeCode? controlTypeCode = null, ControlTypeCode? ControlType = null,
            ControlSizeCode? ControlSize = null, bool? isFocus = null, object isLineFeed = null,
            object bindingControlName = null, object dateRangePart = null, bool? isOnlyRead = null,
            bool? IsRequired = null, object nrow = null, object expandable = null,
            object ListName = null, string CorrespondingControlName = null, object labelIsSeperated = null,
            object branchIndex = null, object isBold = null, object isNotVisibledWhenDates = null,
            bool? IsFocused = null, object isFilter = null, object dataEnabledInEdit = null,
            object DefaultValue = null, object labelPosition = null, object TaborderNext = null,
            object w = null, int? rows = null, object command = null,
            bool? showCaption = null, int? cellRow = null, ControlSizeCode? cellSize = null,
            object editable = null, object commandID = null, object htmlClasses = null,
            object dbfValue = null, string Caption = null, int? columnIndex = null,
            object commandValue = null, object typ = null, bool? wReadOnly = null,
            List<ControlModel> controlModels = null, ControlSizeCode? controlSizeGrid = null, object showFieldDescription = null,
            object userSettingsList = null, object linkTo = null, object isMinimized = null,
            object controlValueFormat = null, object listEntries = null, List<ControlModel> containedControls = null,
            object isGridSplitter = null, object dataValue = null, object beldetail = null,
            int? gridColumnSpan = null, string title = null, IEnumerable listCap = null,
            Func<object[]> getValuesForPreset = null, object isHiddenByFilter = null, object strIconTool = null,
            object blnIsSimple = null, object intLabelColumnSpan = null, int? intColumnSpan = null,
            int? intRowSpan = null, object blnIsLandscape = null, object blnGroupWithinKeyboard = null,
            object blnLostFocusOnUper = null, object intCaretIndex = null, string strToolTip = null,
            bool? blnIsEnabled = null, List<ControlModel> colCommandItems = null, object strCommandParameter = null,
            object lookupTableTag = null, object functionFormCommand = null, object disableOnNew = null,
            bool? disabled = null, object kategorie = null, object valueIndex = null,
            List<ControlModel> viewControls = null, object vType = null, List<ControlModel> contentControl = null,
            bool? IsFocus = null, List<ControlModel> ControlModels = null, IEnumerable list = null,
            object columnWidth = null, object Content = null, IValueConverter Converter = null,
            List<ControlModel> ControlsInPanel = null, object isPanelContent = null, int? RowSpan = null,
            bool? setFocus = null, object receivingValue = null, object memoryVariable = null,
            string controlTitle = null, object dataBinding = null, object inSourceName = null,
            object listSource = null, bool? isHidden = null, object lookUpTableType = null,
            bool? mandatoryDate = null, ControlSizeCode? controlSizeVariant = null, object infoText = null,
            ControlTypeCode? ctrlTypeCode = null, int? rowspan = null, object ControlId = null,
            IValueConverter ValueConverter = null, object layoutData = null, object detailControlsGrouped = null,
            List<ControlModel> detailControls = null, object viewIndicatorName = null, object isDataSource = null,
            object inputmask = null, object datacontext = null, IValueConverter controlFormatConverter = null,
            object depending = null, object eventName = null, object text = null,
            object selectOnEntry = null, int? lineSpan = null, object hasCommand = null,
            string toolTipContent = null, object hasNewLine = null, object validate = null,
            object initialOnLoad = null, object buttonCommandParameter = null, object fontBold = null,
            object userExecutable = null, object useCoversionWhenEdit = null, object listTableName = null,
            object iscompound = null, object isSilent = null, object productive = null,
            object columnOutputEasyEdit = null, object isIsEnabledUpdateable = null, object searchingResultDisplayMember = null,
            bool? isOnlyReadonly = null, object id = null, object buttonPreset = null,
            object _isKey = null, IValueConverter _valueConverter = null, object _alwaysEditable = null, object dictKey = null,
            string label = null, IEnumerable comboBoxItemsSource = null, string columnNamesToLookup = null,
            string AditionalValues = null, object DataSource = null, ControlSizeCode? Height = null
            )
        {
            // The alias checks below run after this block and overwrite it, so a primary parameter
            // counts only when no alias for the same member is given. this. is required wherever a
            // parameter shares the member's name (Name, IsVisible, Caption, ControlType, RowSpan
            // and others), since the bare name means the parameter.
            this.Name = name;
            BindablePropertyName = bindablePropertyName;
            Description = description;
            IsAdditionalContentCaption = isAdditionalContentCaption;
            this.ControlType = controlType;
            this.ValueConverter = valueConverter;
            ConverterParemeter = converterParameter;
            ListValues = listValues;
            Column = column;
            ColumnSpan = columnSpan;
            this.RowSpan = rowSpan;
            PreviewRows = previewRows;
            IsIndented = isIndented;
            IsPreview = isPreview;
            IsEnabledInPreview = isEnabledInPreview;
            this.IsFocused = isFocused;
            IsFocusedOnEdit = isFocusedOnEdit;
            IsDraggable = isDraggable;
            TabIndex = tabIndex;
            ReferenceTableName = referenceTableName;
            HideZeroValue = hideZeroValue;
            Controls = controls;
            this.IsVisible = isVisible;
            TargetName = targetName;
            Bindings = bindings;
            this.CommandParameter = commandParameter;
            this.Caption = caption;
            IsCaptionVisible = isCaptionVisible;
            IsDisabled = isDisabled;
            RangePosition = rangePosition;
            this.DefaultValue = defaultValue;
            DialogAction = dialogAction;
            Lookupable = lookupable;
            IsDisabledInEditMode = isDisabledInEditMode;
            AdditionalText = additionalText;
            this.ControlSize = controlSize;
            // Each alias line applies only when its parameter was passed (HasValue, non-null, or
            // non-empty for caption and description strings). Because the lines run in order, the
            // last matching alias for a member decides it.
            if (type.HasValue) this.ControlType = type.Value;
            if (cellColumn.HasValue) this.Column = cellColumn.Value;
            if (converter != null) this.ValueConverter = converter;
            if (isReadOnly.HasValue) this.IsDisabled = isReadOnly.Value;
            if (isEnabled.HasValue) this.IsDisabled = !isEnabled.Value;
            // field, dbMapsTo and Name overwrite name in that order; key supplies the name later
            // only if all of them left it null.
            if (field != null) this.Name = field;
            if (isRequired.HasValue) this.IsMandatoryInput = isRequired.Value;
            if (enabled.HasValue) this.IsDisabled = !enabled.Value;
            if (typeCode.HasValue) this.ControlType = typeCode.Value;
            if (dbMapsTo != null) this.Name = dbMapsTo;
            if (controlSizeCode.HasValue) this.ControlSize = controlSizeCode.Value;
            if (x.HasValue) this.Column = x.Value;
            if (itemSource != null) this.ListValues = itemSource;
            if (gridColumn.HasValue) this.Column = gridColumn.Value;
            if (enabledWhileEditing.HasValue) this.IsDisabledInEditMode = !enabledWhileEditing.Value;
            if (Unit != null) this.AdditionalText = Unit;
            if (sourceConverter != null) this.ValueConverter = sourceConverter;
            if (widthSize.HasValue) this.ControlSize = widthSize.Value;
            if (itemsSource != null) this.ListValues = itemsSource;
            if (required.HasValue) this.IsMandatoryInput = required.Value;
            if (subControls != null) this.Controls = subControls;
            if (readOnly.HasValue) this.IsDisabled = readOnly.Value;
            if (items != null) this.Controls = items;
            if (colspan.HasValue) this.ColumnSpan = colspan.Value;
            if (childControls != null) this.Controls = childControls;
            if (spanRows.HasValue) this.RowSpan = spanRows.Value;
            // Text aliases for Description and Caption are skipped when empty, so an empty
            // helpText leaves a given description in place.
            if (!string.IsNullOrEmpty(helpText)) this.Description = helpText;
            if (childs != null) this.Controls = childs;
            if (setValue != null) this.DefaultValue = setValue;
            if (children != null) this.Controls = children;
            if (row.HasValue) this.Row = row.Value;
            if (panelChildren != null) this.Controls = panelChildren;
            if (groupElements != null) this.Controls = groupElements;
            if (cellRowSpan.HasValue) this.RowSpan = cellRowSpan.Value;
            // The primary isVisible is overridden by IsVisible, visibleState and finally isHidden,
            // which is negated: isHidden: true hides the control even with IsVisible: true.
            if (IsVisible.HasValue) this.IsVisible = IsVisible.Value;
            if (Taborder.HasValue) this.TabIndex = Taborder.Value;
            if (IsEnabled.HasValue) this.IsDisabled = !IsEnabled.Value;
            if (CommandParameter != null) this.CommandParameter = CommandParameter;
            if (cellColumnSpan.HasValue) this.ColumnSpan = cellColumnSpan.Value;
            if (showLabel.HasValue) this.IsCaptionVisible = showLabel.Value;
            if (initialValue != null) this.DefaultValue = initialValue;
            // Caption is replaced by Label, labelText, labelContent, Caption, title, controlTitle
            // and label in that order, so Label "A" with title "B" ends as "B".
            if (!string.IsNullOrEmpty(Label)) this.Caption = Label;
            if (!string.IsNullOrEmpty(labelText)) this.Caption = labelText;
            if (convertParameter != null) this.ConverterParemeter = convertParameter;
            if (advisedUnit != null) this.AdditionalText = advisedUnit;
            if (ButtonCommandParameter != null) this.CommandParameter = ButtonCommandParameter;
            if (isenabled.HasValue) this.IsDisabled = !isenabled.Value;
            if (Name != null) this.Name = Name;
            if (visibleState.HasValue) this.IsVisible = visibleState.Value;
            if (colSpan.HasValue) this.ColumnSpan = colSpan.Value;
            if (!string.IsNullOrEmpty(labelContent)) this.Caption = labelContent;
            if (commandParam != null) this.CommandParameter = commandParam;
            if (nonEditable.HasValue) this.IsDisabled = nonEditable.Value;
            if (controlTypeCode.HasValue) this.ControlType = controlTypeCode.Value;
            if (ControlType.HasValue) this.ControlType = ControlType.Value;
            if (ControlSize.HasValue) this.ControlSize = ControlSize.Value;
            // isFocus, IsFocused, IsFocus and setFocus overwrite isFocused in that order.
            if (isFocus.HasValue) this.IsFocused = isFocus.Value;
            if (isOnlyRead.HasValue) this.IsDisabled = isOnlyRead.Value;
            if (IsRequired.HasValue) this.IsMandatoryInput = IsRequired.Value;
            if (CorrespondingControlName != null) this.TargetName = CorrespondingControlName;
            if (IsFocused.HasValue) this.IsFocused = IsFocused.Value;
            if (DefaultValue != null) this.DefaultValue = DefaultValue;
            if (rows.HasValue) this.RowSpan = rows.Value;
            if (showCaption.HasValue) this.IsCaptionVisible = showCaption.Value;
            if (cellRow.HasValue) this.Row = cellRow.Value;
            if (cellSize.HasValue) this.ControlSize = cellSize.Value;
            if (!string.IsNullOrEmpty(Caption)) this.Caption = Caption;
            if (columnIndex.HasValue) this.Column = columnIndex.Value;
            if (commandValue != null) this.CommandParameter = commandValue;
            if (wReadOnly.HasValue) this.IsDisabled = wReadOnly.Value;
            if (controlModels != null) this.Controls = controlModels;
            if (controlSizeGrid.HasValue) this.ControlSize = controlSizeGrid.Value;
            if (containedControls != null) this.Controls = containedControls;
            if (gridColumnSpan.HasValue) this.ColumnSpan = gridColumnSpan.Value;
            if (!string.IsNullOrEmpty(title)) this.Caption = title;
            if (listCap != null) this.ListValues = listCap;
            if (intColumnSpan.HasValue) this.ColumnSpan = intColumnSpan.Value;
            if (intRowSpan.HasValue) this.RowSpan = intRowSpan.Value;
            if (!string.IsNullOrEmpty(strToolTip)) this.Description = strToolTip;
            if (blnIsEnabled.HasValue) this.IsDisabled = !blnIsEnabled.Value;
            if (colCommandItems != null) this.Controls = colCommandItems;
            if (strCommandParameter != null) this.CommandParameter = strCommandParameter;
            if (disabled.HasValue) this.IsDisabled = disabled.Value;
            if (viewControls != null) this.Controls = viewControls;
            if (contentControl != null) this.Controls = contentControl;
            if (IsFocus.HasValue) this.IsFocused = IsFocus.Value;
            if (ControlModels != null) this.Controls = ControlModels;
            if (list != null) this.ListValues = list;
            if (Converter != null) this.ValueConverter = Converter;
            if (ControlsInPanel != null) this.Controls = ControlsInPanel;
            if (RowSpan.HasValue) this.RowSpan = RowSpan.Value;
            if (setFocus.HasValue) this.IsFocused = setFocus.Value;
            if (!string.IsNullOrEmpty(controlTitle)) this.Caption = controlTitle;
            if (isHidden.HasValue) this.IsVisible = !isHidden.Value;
            if (mandatoryDate.HasValue) this.IsMandatoryInput = mandatoryDate.Value;
            if (controlSizeVariant.HasValue) this.ControlSize = controlSizeVariant.Value;
            if (ctrlTypeCode.HasValue) this.ControlType = ctrlTypeCode.Value;
            if (rowspan.HasValue) this.RowSpan = rowspan.Value;
            if (ValueConverter != null) this.ValueConverter = ValueConverter;
            if (detailControls != null) this.Controls = detailControls;
            if (controlFormatConverter != null) this.ValueConverter = controlFormatConverter;
            if (lineSpan.HasValue) this.RowSpan = lineSpan.Value;
            if (!string.IsNullOrEmpty(toolTipContent)) this.Description = toolTipContent;
            if (buttonCommandParameter != null) this.CommandParameter = buttonCommandParameter;
            if (isOnlyReadonly.HasValue) this.IsDisabled = isOnlyReadonly.Value;
            if (!string.IsNullOrEmpty(label)) this.Caption = label;
            if (comboBoxItemsSource != null) this.ListValues = comboBoxItemsSource;
            if (columnNamesToLookup != null) this.ReferenceTableName = columnNamesToLookup;
            if (buttonCommand != null) this.CommandParameter = buttonCommand;
            if (AditionalValues != null) this.ReferenceTableName = AditionalValues;
            SelectedValueParameterIndex = selectedValueParameterIndex;
            if (_valueConverter != null) this.ValueConverter = _valueConverter;
            // Runs after every name alias, and only when key is a string; a key of another type is
            // left for the command step.
            if (this.Name == null && key is string keyName) this.Name = keyName;
            // The command a button hands its form's ButtonCommand_Execute, under the names the forms give it.
            this.CommandParameter = execute ?? method ?? command ?? Command ?? commandID ?? functionFormCommand ?? dataValue ?? eventName ?? buttonPreset ?? parameter ?? id ?? this.CommandParameter;
            // value, key and tag give a button its command; value, content and the like give a field its value.
            if (this.ControlType == ControlTypeCode.Button) this.CommandParameter = value ?? key ?? tag ?? this.CommandParameter;
            else this.DefaultValue = value ?? content ?? text ?? cbChecked ?? receivingValue ?? filterValue ?? dbfValue ?? this.DefaultValue;
            // Runs after the value step, so for a Button content is never used as a value. It
            // becomes the caption only when no caption was supplied, and only if it is a string.
            if (this.ControlType == ControlTypeCode.Button && string.IsNullOrEmpty(this.Caption) && content is string buttonText) this.Caption = buttonText;
            // A key field takes the focus on edit, as TabModels.Control passes its key flag.
            if ((isKeyField ?? isPrimaryKey ?? isKey ?? _isKey) is bool keyField) this.IsFocusedOnEdit = keyField;
            // The table or form a field looks its value up in, and a size given as a size code.
            if ((tableName ?? lookupTable ?? lookupName ?? dataBase ?? lookUpTableType ?? listTableName ?? lookupTableTag) is string lookup) this.ReferenceTableName = lookup;
            // Only a size that is a ControlSizeCode is taken, and because this comes last it beats
            // every other size alias.
            if (size is ControlSizeCode sizeCode) this.ControlSize = sizeCode;
        }

        /// <summary>
        /// MemberwiseClone copies fields one by one, so the copy shares reference-typed values with
        /// the original: the same Controls and Bindings lists, ListValues, converter and command
        /// objects. Adding a child to the copy's Controls also adds it to the original's list;
        /// assign a new list when the copy must differ.
        /// </summary>
        public ControlModel ShallowCopy() => (ControlModel)MemberwiseClone();
        #endregion

        #region Methods
        /// <summary>
        /// Name and Caption come from the base model. For example, Name "Amount", ControlType Text
        /// and Caption "Total" give 'Amount' Typ:Text, Caption:Total.
        /// </summary>
        public override string ToString() => $"'{Name}' Typ:{ControlType}, Caption:{Caption}";
        #endregion

        #region Fields
        /// <summary>
        /// Backing fields for the properties that raise PropertyChanged. Writing them directly
        /// skips the notification, so go through the properties.
        /// </summary>
        private string _description;
        private bool _isDisabled;
        private string _additionalText;
        private object _commandParameter;
        private IEnumerable _listValues;
        private ControlTypeCode _controltype;
        private bool _isNew;
        private string _referenceTableName;
        private bool _isFocused;
        #endregion

        #region The names the forms of dnView set values under (the first map to the members above)
        /// <summary>
        /// These aliases store nothing themselves; each forwards to a primary member, so setting
        /// Children and then SubControls leaves only the second list. Being XmlIgnore, none of them
        /// affects the XML.
        /// </summary>
        [XmlIgnore] public List<ControlModel> Children { get => Controls; set => Controls = value; }
        [XmlIgnore] public List<ControlModel> InnerControls { get => Controls; set => Controls = value; }
        [XmlIgnore] public List<ControlModel> DisplayControls { get => Controls; set => Controls = value; }
        [XmlIgnore] public IValueConverter Converter { get => ValueConverter; set => ValueConverter = value; }
        [XmlIgnore] public object ValueConverterParameter { get => ConverterParemeter; set => ConverterParemeter = value; }
        [XmlIgnore] public object Command { get => CommandParameter; set => CommandParameter = value; }
        [XmlIgnore] public int Width { get => ColumnSpan; set => ColumnSpan = value; }
        [XmlIgnore] public int Height { get => RowSpan; set => RowSpan = value; }
        [XmlIgnore] public ControlSizeCode Size { get => ControlSize; set => ControlSize = value; }
        [XmlIgnore] public ControlTypeCode Type { get => ControlType; set => ControlType = value; }
        /// <summary>
        /// Setting true makes the control a Panel. Setting false leaves ControlType as it is, so a
        /// Panel stays a Panel and IsPanel still reads true.
        /// </summary>
        [XmlIgnore] public bool IsPanel { get => ControlType == ControlTypeCode.Panel; set => ControlType = value ? ControlTypeCode.Panel : ControlType; }
        /// <summary>
        /// Inverted view of IsDisabled: setting IsEnabled to false sets IsDisabled to true.
        /// </summary>
        [XmlIgnore] public bool IsEnabled { get => !IsDisabled; set => IsDisabled = !value; }
        [XmlIgnore] public bool IsReadOnly { get => IsDisabled; set => IsDisabled = value; }
        [XmlIgnore] public bool IsValueReadOnly { get => IsDisabledInEditMode; set => IsDisabledInEditMode = value; }
        /// <summary>
        /// Inverted view of IsVisible, like the constructor's isHidden.
        /// </summary>
        [XmlIgnore] public bool IsHidden { get => !IsVisible; set => IsVisible = !value; }
        [XmlIgnore] public bool Visible { get => IsVisible; set => IsVisible = value; }
        [XmlIgnore] public bool IsFirstFocus { get => IsFocused; set => IsFocused = value; }
        [XmlIgnore] public bool IsRequired { get => IsMandatoryInput; set => IsMandatoryInput = value; }
        [XmlIgnore] public bool IsMandatory { get => IsMandatoryInput; set => IsMandatoryInput = value; }
        [XmlIgnore] public string Unit { get => AdditionalText; set => AdditionalText = value; }
        [XmlIgnore] public string SuffixCode { get => AdditionalText; set => AdditionalText = value; }
        /// <summary>
        /// Value, FocusValue and, below, SelectedValue and Inhalt all read and write DefaultValue.
        /// </summary>
        [XmlIgnore] public object Value { get => DefaultValue; set => DefaultValue = value; }
        [XmlIgnore] public object FocusValue { get => DefaultValue; set => DefaultValue = value; }
        /// <summary>
        /// From here on these are independent auto-properties rather than aliases; each keeps its
        /// own value.
        /// </summary>
        [XmlIgnore] public string CheckBoxFalseTrueHexString { get; set; }
        [XmlIgnore] public bool EnableTabStop { get; set; }
        [XmlIgnore] public bool IsCopyIgnore { get; set; }
        [XmlIgnore] public bool IsQueryControl { get; set; }
        [XmlIgnore] public bool LimitedToCommaTexts { get; set; }
        [XmlIgnore] public string PairName { get; set; }
        [XmlIgnore] public int PairNumber { get; set; }
        [XmlIgnore] public string SearchControlDialogViewName { get; set; }
        [XmlIgnore] public object ValueIfNull { get; set; }
        [XmlIgnore] public string XFieldName { get; set; }
        [XmlIgnore] public string Watermark { get; set; }
        [XmlIgnore] public bool IsImageShown { get; set; }
        // The names the forms of dnView set the members above by (or values this model does not keep).
        [XmlIgnore] public string PropertyName { get => Name; set => Name = value; }
        [XmlIgnore] public ControlTypeCode TypeCode { get => ControlType; set => ControlType = value; }
        [XmlIgnore] public ControlTypeCode ControltypeCode { get => ControlType; set => ControlType = value; }
        [XmlIgnore] public string Label { get => Caption; set => Caption = value; }
        [XmlIgnore] public string Header { get => Caption; set => Caption = value; }
        [XmlIgnore] public string CaptionEnabled { get => Caption; set => Caption = value; }
        [XmlIgnore] public string Tooltip { get => Description; set => Description = value; }
        [XmlIgnore] public object CommandTag { get => CommandParameter; set => CommandParameter = value; }
        /// <summary>
        /// Maps to ReferenceTableName, so assigning Tag changes the lookup table; the constructor's
        /// tag parameter, by contrast, only feeds a Button's CommandParameter.
        /// </summary>
        [XmlIgnore] public string Tag { get => ReferenceTableName; set => ReferenceTableName = value; }
        [XmlIgnore] public object SelectedValue { get => DefaultValue; set => DefaultValue = value; }
        [XmlIgnore] public object Inhalt { get => DefaultValue; set => DefaultValue = value; }
        [XmlIgnore] public List<ControlModel> SubControls { get => Controls; set => Controls = value; }
        [XmlIgnore] public int Col { get => Column; set => Column = value; }
        [XmlIgnore] public int ColSpan { get => ColumnSpan; set => ColumnSpan = value; }
        [XmlIgnore] public string LinkedWith { get => TargetName; set => TargetName = value; }
        /// <summary>
        /// Same meaning as the constructor's wReadOnly parameter: it writes IsDisabled directly.
        /// </summary>
        [XmlIgnore] public bool wReadOnly { get => IsDisabled; set => IsDisabled = value; }
        /// <summary>
        /// Independent values; the constructor's wErlaubt argument does not reach the wErlaubt
        /// property.
        /// </summary>
        [XmlIgnore] public int LinkedId { get; set; }
        [XmlIgnore] public bool wErlaubt { get; set; }
        #endregion
    }
}
