using System;

namespace fenvoBex.Models
{
    /// <summary>
    /// One stored setting: Value is boxed as object and ValueType records its real type for casting
    /// back.
    /// </summary>
    public class PresetChangerModel
    {
        /// <summary>
        ///  XML/Einstellungen/Gespeichert/ EinstellungsValues oder Table
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Eigentlichen Value Data Type
        /// </summary>
        public Type ValueType { get; set; }

        /// <summary>
        /// XML/Einstellungen/Gespeichert/ EinstellungsValues oder Value
        /// </summary>
        public object Value { get; set; }
    }
}
