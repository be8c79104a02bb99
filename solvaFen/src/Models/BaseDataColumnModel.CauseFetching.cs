/*
 * Adds a boolean flag to the base column model that XML serialization always skips.
 */
using solvaFen.Attributes;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    public partial class BaseDataColumnModel
    {
        #region  Properties

        [XmlIgnore]
        public bool CauseFetching { get; set; }

        #endregion
    }
}
