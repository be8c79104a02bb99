/*
 * Holds a user's saved view settings (table columns, detail controls, compound and smart searches,
 * view toggles, sorting, and a user name and password) and is read and written by XmlSerializer
 * under the root element UserSettings. Properties marked XmlIgnore, such as CanSave and the reset
 * and newly-created flags, carry run-time state only and never reach the file. The list and toggle
 * properties raise PropertyChanged so bound views follow changes, while the two filtered column
 * queries are computed from TableColumns on each read.
 */
using solvaFen.Enums;
using solvaFen.Models.SuformModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [Serializable]
    [XmlRoot("UserSettings")]
    public class UserSettingsModel: NotifyPropertyChanged
    {
        #region Properties
        [XmlIgnore]
        public bool CanSave { get; set; } = true;

        /// <summary>
        /// Holds the same name the XmlRoot attribute uses, as a compile-time constant callers can
        /// reference.
        /// </summary>
        [XmlElement(Order = 1)]
        public const string XmlRootName = "UserSettings";

        /// <summary>
        /// Written as an array with one Column element per entry. It is null until assigned, which
        /// is why the column queries below use ?..
        /// </summary>
        [XmlArray(Order = 2)]
        [XmlArrayItem("Column")]
        public List<TableColumnModel> TableColumns
        {
            get { return _tableColumns; }
            set
            {
                _tableColumns = value;
                OnPropertyChanged("TableColumns");
            }
        }

        /// <summary>
        /// Each entry is written as a Control element, including its nested Controls, so the detail
        /// control tree round-trips through this list.
        /// </summary>
        [XmlArray(Order = 3)]
        [XmlArrayItem("Control")]
        public List<ControlModel> DetailControls
        {
            get { return _detailControls; }
            set
            {
                _detailControls = value;
                OnPropertyChanged("DetailControls");
            }
        }

        [XmlArray(Order = 13)]
        [XmlArrayItem("Compound")]
        public List<CompositeSearchModel> CompositeSearchModels
        {
            get { return _compositeSearchModels; }
            set
            {
                _compositeSearchModels = value;
                OnPropertyChanged("CompositeSearchModels");
            }
        }

        /// <summary>
        /// The only list initialized to an empty list, so it is non-null on a fresh instance. XML
        /// element order follows the Order values, which puts this last at 16 although it is
        /// declared earlier.
        /// </summary>
        [XmlArray(Order = 16)]
        [XmlArrayItem("ExpandedControl")]
        public List<string> DefaultExpandedControlNames
        { 
            get { return _defaultExpandedControlNames; }
            set
            {
                _defaultExpandedControlNames = value;
                OnPropertyChanged("DefaultExpandedControlNames");
            }            
        }

        [XmlElement(Order = 14)]
        public SmartSearchModel SmartSearch
        {
            get { return _smartSearch; }
            set
            {
                _smartSearch = value;
                OnPropertyChanged("SmartSearch");
            }
        }

        /// <summary>
        /// Its backing field starts true, so filter columns show until a saved false is read.
        /// </summary>
        [XmlElement(Order = 4)]
        public bool AreFilterColumnsVisible
        {
            get { return _areFilterColumnsVisible; }
            set
            {
                _areFilterColumnsVisible = value;
                OnPropertyChanged("AreFilterColumnsVisible");
            }
        }

        [XmlElement(Order = 5)]
        public bool IsTableDropDownActive
        {
            get { return _isTableDropDownActive; }
            set
            {
                _isTableDropDownActive = value;
                OnPropertyChanged("IsTableDropDownActive");
            }
        }


        [XmlElement(Order = 6)]
        public bool IsCardsViewActive
        {
            get { return _isCardsViewActive; }
            set
            {
                _isCardsViewActive = value;
                OnPropertyChanged("IsCardsViewActive");
            }
        }

        [XmlElement(Order = 12)]
        public bool IsTreeViewActive
        {
            get { return _isTreeViewActive; }
            set
            {
                _isTreeViewActive = value;
                OnPropertyChanged("IsTreeViewActive");
            }
        }

        /// <summary>
        /// Set to the current time when an instance is constructed; during deserialization the
        /// value read from the XML replaces it.
        /// </summary>
        [XmlElement(Order = 7)]
        public DateTime ViewOpenedFirstTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Stays null when the element is absent from the file.
        /// </summary>
        [XmlElement(Order = 15)]
        public DateTime? LastSavedMajorUpdateTime { get; set; }

        [XmlElement(Order = 8)]
        public AlignmentCode Alignment { get; set; } = AlignmentCode.Vertical;

        [XmlElement(Order = 9)]
        public string WsUserName
        {
            get => _wsUserName;
            set
            {
                _wsUserName = value;
                OnPropertyChanged("WsUserName");
            }
        }

        [XmlElement(Order = 10)]
        public string WsUserPassword
        {
            get => _wsUserPassword;
            set
            {
                _wsUserPassword = value;
                OnPropertyChanged("WsUserPassword");
            }
        }

        /// <summary>
        /// Has no initializer, so it starts at its enum default.
        /// </summary>
        [XmlElement(Order = 11)]
        public TableSortCode TableSorting { get; set; }

        [XmlIgnore]
        public string UserSettingsXmlOnViewStart { get; set; }

        #region Detail controls
        [XmlIgnore]
        public bool AreDetailControlsReseted { get; set; }
        #endregion

        [XmlIgnore]
        public bool AreDetailControlsNewlyCreated { get; set; }

        #region Table's columns

        [XmlIgnore]
        public bool AreTableColumnsReseted { get; set; }

        #endregion

        [XmlIgnore]
        public bool AreTableColumnsNewlyCreated { get; set; }

        #endregion

        #region Methods

        [XmlIgnore]
        public bool ShouldSerializeActiveFieldFilterColumns
        {
            get { return false; }
        }
        [XmlIgnore]
        public IEnumerable<TableColumnModel> ActiveFieldFilterColumns
        {
            get
            {
                // Returns null when TableColumns is null; otherwise it is a lazy query that
                // re-checks the three filter flags on each enumeration. Every column needs a
                // non-null Filter, or enumeration throws.
                return TableColumns?.Where(c => c.Filter.IsFieldFilterAllowed && c.Filter.IsFieldFilterActive && c.Filter.IsEnabled);
            }
        }

        [XmlIgnore]
        public bool ShouldSerializeActiveCardColumns
        {
            get { return false; }
        }
        [XmlIgnore]
        public IEnumerable<TableColumnModel> ActiveCardColumns
        {
            get
            {
                // Like ActiveFieldFilterColumns, this returns null for null TableColumns and is
                // re-evaluated each time it is enumerated.
                return TableColumns?.Where(c => c.IsCardAllowed && c.IsCardActive);
            }
        }


        /// <summary>
        /// ActiveFieldFilterColumns has no setter and never notifies on its own; call this after
        /// changing a column's filter flags so bindings re-read the query.
        /// </summary>
        public void RaiseActiveFieldFilterColumnsPropertyChangedEvent()
        {
            this.OnPropertyChanged("ActiveFieldFilterColumns");
        }
        #endregion

        #region Fields
        /// <summary>
        /// Only this list and _areFilterColumnsVisible have initializers; the other lists and the
        /// smart search stay null until assigned or read from XML.
        /// </summary>
        private List<string> _defaultExpandedControlNames = new List<string>();
        private bool _isTableDropDownActive;
        private bool _isCardsViewActive;
        private bool _isTreeViewActive;
        private List<TableColumnModel> _tableColumns;
        private List<ControlModel> _detailControls;
        private List<CompositeSearchModel> _compositeSearchModels;
        private string _wsUserName;
        private string _wsUserPassword;
        private SmartSearchModel _smartSearch;
        private bool _areFilterColumnsVisible = true;
        #endregion
    }
}
