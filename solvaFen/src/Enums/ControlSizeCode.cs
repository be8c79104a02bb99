namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt die Controlsize an
    /// </summary>
    public enum ControlSizeCode
    {
        /// <summary>
        /// Dynamische Erzeugung der Controlbreite
        /// </summary>
        Auto,
        /// <summary>
        /// Controlbreite = 60
        /// </summary>
        Small,
        /// <summary>
        /// Controlbreite = 120
        /// </summary>
        Medium,
        /// <summary>
        /// Controlbreite = 200
        /// </summary>
        Large,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] NONE = Auto,
        [XmlIgnore] None = Auto,
        [XmlIgnore] SMALL = Small,
        [XmlIgnore] MEDIUM = Medium,
        [XmlIgnore] BIG = Large,
        [XmlIgnore] Default = Auto,
        [XmlIgnore] MinWidth100 = Medium,
        [XmlIgnore] FixedW120 = Medium,
        [XmlIgnore] short_0182 = Small,
        [XmlIgnore] Normal = Medium,
        [XmlIgnore] M = Medium,
        [XmlIgnore] ComboBox = Medium,
        [XmlIgnore] Wide = Large,
        [XmlIgnore] Half96 = Medium,
        [XmlIgnore] Nothing = Auto, [XmlIgnore] Zero = Auto,
        [XmlIgnore] IntSmall = Small, [XmlIgnore] XXS = Small, [XmlIgnore] XS = Small, [XmlIgnore] S = Small, [XmlIgnore] small = Small, [XmlIgnore] Tiny = Small, [XmlIgnore] Kurz = Small, [XmlIgnore] Short = Small, [XmlIgnore] ThirdWidth = Small,
        [XmlIgnore] IntMedium = Medium, [XmlIgnore] Mittel = Medium, [XmlIgnore] Regular = Medium, [XmlIgnore] HalfWidth = Medium, [XmlIgnore] HeightM = Medium, [XmlIgnore] Two = Medium,
        [XmlIgnore] Big = Large, [XmlIgnore] large = Large, [XmlIgnore] Lang = Large, [XmlIgnore] Long = Large, [XmlIgnore] ExtraWide = Large, [XmlIgnore] Double = Large, [XmlIgnore] S400 = Large, [XmlIgnore] Three = Large,
    }
}
