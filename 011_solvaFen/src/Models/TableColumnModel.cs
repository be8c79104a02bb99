using solvaFen.Attributes;
using solvaFen.Enums;
using System;
using System.Data;
using System.Windows;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [Serializable]
    public class TableColumnModel : BaseDataColumnModel
    {
        #region Properties

        /// <summary>
        /// XmlIgnore members are runtime configuration and are not written to saved settings; only
        /// the ordered XmlElement members persist.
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

        [XmlIgnore]
        [DefaultValue]
        public string ValueConverterName
        {
            get;
            set;
        }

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

        [XmlElement (Order = 4)]
        public bool CanSort { get; set; } = true;

        /// <summary>
        /// NaN lets the grid size the column automatically.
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

        [XmlIgnore]
        public bool IsEditable
        {
            get
            {
                // A column counts as editable exactly when it has an EditWhen predicate, so
                // clearing the predicate makes it read-only.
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
        /// Created eagerly so Filter is never null on a freshly constructed column.
        /// </summary>
        [XmlElement (Order = 6)]
        public TableColumnFilterModel Filter { get; set; } = new TableColumnFilterModel();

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

        [XmlIgnore]
        public bool IsCardAllowed
        {
            get
            {
                // Cards are allowed for any content type other than None.
                return !this.CardContentType.Equals(CardContentTypeCode.None);
            }
        }

        [XmlIgnore]
        public bool IsEnabled { get; set; } = true;

        [XmlElement(Order = 10)]
        [DefaultValue(CanUserOverwrite = true)]
        public bool IsCardActive { get; set; } = true;

        [XmlIgnore]
        public string InputMask
        {
            get;
            set;
        }

        [XmlIgnore]
        public HorizontalAlignment Alignment { get; set; } = HorizontalAlignment.Stretch;

        #endregion

        #region Constructor

        public TableColumnModel()
        {}

        public TableColumnModel(string name, string caption = "", ControlTypeCode columnType = ControlTypeCode.Text, HorizontalAlignment alignment = HorizontalAlignment.Stretch, bool isDefaultValueVisible = true, string valueConverterName = "", string valueConverterParameter = "", bool canSort = true, string vfps = "", string exportExpression = "", bool isVirtual = false, bool isVisible = true, bool isEnabled = true, bool isEditable = false, bool ignoreEditDialog = false, bool showEditIcon = false, bool hideZeroValue = false, string virtualFilterColumns = "", Func<DataRow, object> formatter = null, Predicate<DataRow> editWhen = null, CardContentTypeCode cardContentType = CardContentTypeCode.None, string inputMask = "")
        {
            // Lower-casing here is repeated by the Name setter; a null name throws.
            this.Name = name.ToLowerInvariant();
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

            // An explicit predicate wins over isEditable; with neither, EditWhen stays null and
            // the column is read-only. isEditable true alone makes every row editable.
            if (editWhen != null)
                this.EditWhen = editWhen;
            else if (isEditable == true)
                this.EditWhen = (row) => true;
        }

        #endregion

        #region Methods

        public TableColumnModel ShallowCopy()
        {
            // Delegates and the Filter instance are shared between original and copy.
            return (TableColumnModel)this.MemberwiseClone();
        }

        public override string ToString()
        {
            return $"'{Name}' Typ:{ColumnType}, Caption:{Caption}";
        }

        #endregion
    }
}
