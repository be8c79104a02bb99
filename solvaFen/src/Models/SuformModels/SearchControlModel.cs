using solvaFen.Enums;
using System.Collections.Generic;
using System.Windows.Data;

namespace solvaFen.Models.SuformModels
{
    /// <summary>
    /// Every member declared here is XmlIgnore, so only base members are serialized.
    /// </summary>
    [System.Serializable]
    public sealed class SearchControlModel : BaseDataColumnModel
    {
        /// <summary>
        /// Der Form Name der referenziert wird (für Subuform)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ReferenceFormName { get; set; }

        /// <summary>
        /// Die Parameter für die Referenzform
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object FormParameter { get; set; }

        /// <summary>
        /// Der ControlType des FormControls
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ControlTypeCode ControlType { get; set; }

        /// <summary>
        /// Die Werte im Combobox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IEnumerable<string> ListValues { get; set; }

        /// <summary>
        /// Der Converter welcher auf die Felder anzuwenden ist
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IValueConverter Converter { get; set; }

        /// <summary>
        /// Die Beschreibung des Feldes
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Description { get; set; }

        /// <summary>
        /// Gibt an ob das Feld gesperrt ist, bzw. sperren soll
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Defaults are empty strings for caption and reference form, plain text input, and an
        /// enabled field.
        /// </summary>
        public SearchControlModel(string name,
                                  string caption = "",
                                  ControlTypeCode typeCode = ControlTypeCode.Text,
                                  string referenceFormName = "",
                                  object[] formParameter = null,
                                  string[] listValues = null,
                                  IValueConverter converter = null,
                                  string description = null,
                                  bool isDisabled = false,
                                  // The names the forms of dnView give the type and the reference form (a ko table) by.
                                  ControlTypeCode? controlTypeCode = null, string controlTableCode = null, string tableName = null)
        {
            Name = name;
            Caption = caption;
            ControlType = typeCode;
            ReferenceFormName = referenceFormName;
            // The object[] is stored as object; readers must cast back.
            FormParameter = formParameter;
            // A null array gives null ListValues, not an empty sequence.
            ListValues = listValues;
            Converter = converter;
            Description = description;
            IsDisabled = isDisabled;
            ControlType = controlTypeCode ?? ControlType;
            ReferenceFormName = controlTableCode ?? tableName ?? ReferenceFormName;
        }
    }
}
