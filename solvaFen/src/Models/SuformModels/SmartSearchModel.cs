/*
 * Lists the field names a free-text search runs over. The typed text is kept in CurrentValue,
 * which notifies but is not serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace solvaFen.Models.SuformModels
{
    /// <summary>
    /// A smart search specifies the field names in which the user is searching
    /// </summary>
    [System.Serializable]
    public sealed class SmartSearchModel : NotifyPropertyChanged
    {
        private string _currentValue;
        [XmlIgnore]
        public string CurrentValue
        {
            get => _currentValue;
            set
            {
                _currentValue = value;
                OnPropertyChanged(nameof(CurrentValue));
            }
        }

        [XmlArray(Order = 1)]
        public List<string> SearchFieldNames { get; set; }

        /// <summary>
        /// The params array is copied into a new list, so a call with no names gives an empty list,
        /// not null.
        /// </summary>
        public SmartSearchModel(params string[] fieldNames) : this()
            => SearchFieldNames = new List<string>(fieldNames);

        /// <summary>
        /// Leaves SearchFieldNames null. XmlSerializer needs this constructor.
        /// </summary>
        public SmartSearchModel()
        {
        }
    }
}
