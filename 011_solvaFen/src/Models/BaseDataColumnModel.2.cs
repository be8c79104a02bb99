using solvaFen.Attributes;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [Serializable]
    public class BaseDataColumnModel
    {
        #region Fields

        private string name;
        /// <summary>
        /// Starts empty rather than null so a column without a caption still yields a string.
        /// </summary>
        private string caption = "";
        private bool isVisible = true;

        #endregion

        #region  Properties

        [XmlElement(Order = 0)]
        [DefaultValue(CanUserOverwrite = true)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Names are stored lower-case so lookups ignore case; assigning null throws here
                // because ToLowerInvariant is called on the value.
                this.name = value.ToLowerInvariant();
            }
        }

        [XmlElement(Order = 1)]
        [DefaultValue(CanUserOverwrite = true)]
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        [XmlElement(Order = 2)]
        [DefaultValue(CanUserOverwrite = true)]
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                this.isVisible = value;
            }
        }

        /// <summary>
        /// Runtime-only flag, excluded from the saved XML settings.
        /// </summary>
        [XmlIgnore]
        public bool CauseFetching { get; set; }

        #endregion
    }
}
