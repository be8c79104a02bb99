/*
 * Root of the analytics settings XML. It holds the filter models plus two runtime-only members
 * that are not serialized.
 */
using System;
using System.Xml.Serialization;

namespace solvaFen.Models.AnalyticModels
{
    /// <summary>
    /// Dieses Datenmodell bietet die Möglichkeit den Analytics zu konfigurieren
    /// </summary>
    [Serializable]
    [XmlRoot(XmlRootName)]
    public class AnalyticSettingsModel : NotifyPropertyChanged
    {
        /// <summary>
        /// The root element takes its name, "AnalyticSettings", from this constant through the
        /// XmlRoot attribute on the class.
        /// </summary>
        [XmlElement(Order = 1)]
        public const string XmlRootName = "AnalyticSettings";

        /// <summary>
        /// A new instance holds four slots, all null until filled.
        /// </summary>
        private AnalyticFilterModel[] _analyticFilterModels = new AnalyticFilterModel[4];

        /// <summary>
        /// Because XmlElement is placed on an array, each filter is written as its own
        /// AnalyticsFilter element directly under the root, with no wrapping element.
        /// </summary>
        [XmlElement("AnalyticsFilter", Order = 2)]
        public AnalyticFilterModel[] AnalyticFilterModels
        {
            get => _analyticFilterModels;
            set
            {
                _analyticFilterModels = value;
                OnPropertyChanged(nameof(AnalyticFilterModels));
            }
        }

        private bool _isEnabled = true;

        [XmlIgnore]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Gibt an, welche Analytics eingeblendet werden soll
        /// </summary>
        [XmlIgnore]
        public string AnalyticSettingsOnStart { get; set; }
    }
}
