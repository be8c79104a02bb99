/*
 * Keeps per-level settings, each a LevelId with a Length, in a list that rejects a second entry
 * for an existing LevelId when added through its own Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    /// <summary>
    /// Liste aller LevelSettingsModel, ermöglicht die einmalige Definition eines LevelIds
    /// </summary>
    [Serializable]
    public class LevelSettingsList : List<LevelSettingModel>
    {
        public bool ContainsLevel(int levelid) => this.Any(x => x.LevelId == levelid);

        /// <summary>
        /// SingleOrDefault returns null when no entry matches and throws if more than one does.
        /// </summary>
        public LevelSettingModel GetLevel(int level) => this.SingleOrDefault(x => x.LevelId == level);
        /// <summary>
        /// Hides List.Add rather than overriding it. Calls through a List&lt;LevelSettingModel&gt;
        /// or IList reference, and AddRange, skip the duplicate check.
        /// </summary>
        public new void Add(LevelSettingModel item)
        {
            // Prüfe ob bereits der LevelId vorhanden ist
            if (this.Any(x => x.LevelId == item.LevelId)) throw new ArgumentException("LevelId already defined");
            base.Add(item);
        }
    }

    [Serializable]
    public class LevelSettingModel : NotifyPropertyChanged
    {
        [XmlElement(Order = 4)]
        public int LevelId { get; set; }

        private double _length;
        [XmlElement(Order = 5)]
        public double Length
        {
            get => _length;
            set
            {
                _length = value;
                OnPropertyChanged(nameof(Length));
            }
        }

        /// <summary>
        /// This parameterless constructor lets XmlSerializer create instances.
        /// </summary>
        public LevelSettingModel()
        {
        }

        public LevelSettingModel(int lvlId) => LevelId = lvlId;
    }
}
