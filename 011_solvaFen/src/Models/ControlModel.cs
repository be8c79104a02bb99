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
    /// <summary>
    /// Describes one input field and its grid placement. Of the members declared here, only Column,
    /// Row, IsPreview, Controls and IsEnabledInPreview go into the XML. XmlInclude lets a
    /// List&lt;ControlModel&gt; carry StockControlModel items, which are written with an xsi:type
    /// attribute.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(StockControlModel))]
    public class ControlModel : BaseDataColumnModel
    {
        #region Properties
        [XmlIgnore]
        public string BindablePropertyName { get; set; }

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
        /// XmlSerializer cannot handle interface-typed members such as this one or ListValues. They
        /// must stay XmlIgnore, or creating the serializer for the settings fails.
        /// </summary>
        [XmlIgnore]
        public IValueConverter ValueConverter { get; set; }
        [XmlIgnore]
        public object ConverterParemeter { get; set; }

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

        [XmlIgnore]
        public bool IsFocusedOnEdit { get; set; }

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
        /// XmlElement on a list writes each child as a repeated Controls element with no wrapper
        /// element. Children nest recursively in the same layout. When the list is null, nothing is
        /// written.
        /// </summary>
        [XmlElement(Order = 7)]
        public List<ControlModel> Controls { get; set; }

        [XmlIgnore]
        public string TargetName { get; set; }
        [XmlIgnore]
        public string AliasName { get; set; }

        [XmlElement(Order = 8)]
        public bool IsEnabledInPreview { get; set; }

        [XmlIgnore]
        public List<string> Bindings { get; set; }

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

        [XmlIgnore]
        public int SelectedValueParameterIndex { get; set; }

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

        [XmlIgnore]
        public bool IsMandatoryInput { get; set; }

        [XmlIgnore]
        public string DialogAction { get; set; }

        /// <summary>
        /// XmlSerializer cannot serialize delegates, so this must stay XmlIgnore.
        /// </summary>
        [XmlIgnore]
        [TwoWayBindable(true, "CaptionClickAction")]
        public Action CaptionClickAction { get; set; }

        [XmlIgnore]
        public bool IsCaptionVisible { get; set; } = true;
        [XmlIgnore]
        public ControlSizeCode ControlSize { get; set; }
        [XmlIgnore]
        public int ColumnSpan { get; set; } = 1;

        /// <summary>
        /// Starts at -1 while Column starts at 0. The full constructor takes no row, so both
        /// constructors leave Row at -1 until it is assigned or read from XML.
        /// </summary>
        [XmlElement(Order = 5)]
        [DefaultValue]
        public int Row { get; set; } = -1;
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
        /// Only the parameterless constructor keeps -1. The full constructor assigns its tabIndex
        /// argument, which defaults to 0.
        /// </summary>
        [XmlIgnore]
        public int TabIndex { get; set; } = -1;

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
        public ControlModel() {}
        /// <summary>
        /// Optional arguments cover most members. Row, IsNew, IsMandatoryInput, AliasName,
        /// InputMask and CaptionClickAction have no parameter and keep their initial values.
        /// Assigning the notifying properties here already raises PropertyChanged.
        /// </summary>
        public ControlModel(
            string name,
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
            int selectedValueParameterIndex = 0
            )
        {
            Name = name;
            BindablePropertyName = bindablePropertyName;
            Description = description;
            IsAdditionalContentCaption = isAdditionalContentCaption;
            ControlType = controlType;
            ValueConverter = valueConverter;
            ConverterParemeter = converterParameter;
            ListValues = listValues;
            Column = column;
            ColumnSpan = columnSpan;
            RowSpan = rowSpan;
            PreviewRows = previewRows;
            IsIndented = isIndented;
            IsPreview = isPreview;
            IsEnabledInPreview = isEnabledInPreview;
            IsFocused = isFocused;
            IsFocusedOnEdit = isFocusedOnEdit;
            IsDraggable = isDraggable;
            TabIndex = tabIndex;
            ReferenceTableName = referenceTableName;
            HideZeroValue = hideZeroValue;
            Controls = controls;
            IsVisible = isVisible;
            TargetName = targetName;
            Bindings = bindings;
            CommandParameter = commandParameter;
            Caption = caption;
            IsCaptionVisible = isCaptionVisible;
            IsDisabled = isDisabled;
            RangePosition = rangePosition;
            DefaultValue = defaultValue;
            DialogAction = dialogAction;
            Lookupable = lookupable;
            IsDisabledInEditMode = isDisabledInEditMode;
            AdditionalText = additionalText;
            ControlSize = controlSize;
            SelectedValueParameterIndex = selectedValueParameterIndex;
        }

        /// <summary>
        /// Copies field values only. Controls, Bindings, ListValues, CommandParameter,
        /// DefaultValue, ValueConverter and CaptionClickAction end up shared with the original, so
        /// changing a child list through one instance shows in the other.
        /// </summary>
        public ControlModel ShallowCopy() => (ControlModel)MemberwiseClone();
        #endregion

        #region Methods
        /// <summary>
        /// A null Caption prints as empty.
        /// </summary>
        public override string ToString() => $"'{Name}' Typ:{ControlType}, Caption:{Caption}";
        #endregion

        #region Fields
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
    }
}
