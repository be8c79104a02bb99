using System;
using System.Xml.Serialization;

namespace solvaFen.Models.AnalyticModels
{
    /// <summary>
    /// Only Caption and IsChecked are serialized; the tooltip is runtime-only.
    /// </summary>
    [Serializable]
    public class CheckBoxElement : NotifyPropertyChanged
    {
        private string _caption;

        /// <summary>
        /// Die Caption des CheckBoxElementes
        /// </summary>
        [XmlElement(Order = 1)]
        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                OnPropertyChanged(nameof(Caption));
            }
        }

        /// <summary>
        /// New elements start checked, so a filter includes everything by default.
        /// </summary>
        private bool _isChecked = true;

        /// <summary>
        /// Gibt an, ob der Filter einbezogen werden soll
        /// </summary>
        [XmlElement(Order = 2)]
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        private string _toolTip;
        /// <summary>
        /// Gibt den Inhalt des Tooltips zurück
        /// </summary>
        [XmlIgnore]
        public string ToolTip
        {
            get => _toolTip;
            set
            {
                _toolTip = value;
                OnPropertyChanged(nameof(ToolTip));
            }
        }
    }
}
