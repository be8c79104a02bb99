/*
 * Serializes grid settings to XML under the root named by XmlRootName: a list of per-level
 * settings, each written as a Level element, then the pinned level, which starts at 1.
 */
using System;
using System.Xml.Serialization;

namespace solvaFen.Models
{
    [XmlRoot(XmlRootName)]
    [Serializable]
    public class LayeredGridSettingsModel
    {
        [XmlElement(Order = 1)]
        public const string XmlRootName = "LayeredGridSettings";

        [XmlArray(Order = 2)]
        [XmlArrayItem("Level")]
        public LevelSettingsList LevelSettings { get; set; } = new LevelSettingsList();

        [XmlElement(Order = 3)]
        public int PinnedLevel { get; set; } = 1;
    }
}
