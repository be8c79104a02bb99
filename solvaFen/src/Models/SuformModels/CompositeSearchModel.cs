using solvaFen.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace solvaFen.Models.SuformModels
{
    /// <summary>
    /// An action search has a list of fields which specify the criterias
    /// after which the user is searching in the subform
    /// </summary>
    [System.Serializable]
    public sealed class CompositeSearchModel : BaseDataColumnModel
    {
        /// <summary>
        /// Die Felder der Internen Suche, falls eines der Felder zutrifft wird der Datensatz gewählt.
        /// </summary>
        [XmlArray(Order = 4)]
        public List<string> CompositeSearchFields { get; set; }

        /// <summary>
        /// Not serialized, so only CompositeSearchFields and the base members survive an XML round
        /// trip.
        /// </summary>
        [XmlIgnore]
        public ControlTypeCode ControlType { get; set; }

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

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer; CompositeSearchFields stays null
        /// here.
        /// </summary>
        public CompositeSearchModel() : base()
        {

        }

        /// <summary>
        /// A record matches when any one of the listed fields matches, per the field list's
        /// comment.
        /// </summary>
        public CompositeSearchModel(string caption,
            ControlTypeCode controlType, params string[] compositeSearchFields) : base()
        {
            Caption = caption;
            this.ControlType = controlType;
            // Throws if compositeSearchFields is passed as an explicit null array; with no fields
            // it gives an empty list.
            this.CompositeSearchFields = compositeSearchFields.ToList();
        }
    }
}
