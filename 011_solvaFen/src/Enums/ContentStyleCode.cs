namespace solvaFen.Enums
{
    /// <summary>
    /// Definiert ein Stylenamen der an den Content vergeben wird
    /// </summary>
    [System.Flags]
    public enum ContentStyleCode
    {
        /// <summary>
        /// Flags with power-of-two values combine; Bold plus Eyecatcher gives 5, and no flag means
        /// 0.
        /// </summary>
        Bold = 1,
        Italic = 2,
        Eyecatcher = 4,
        Summation = 8,
        Total = 16,
        Observation = 32,
        Availability = 64,
        Error = 128,
        NoContent = 256,
        // The names dnView's callers write for these styles; XML keeps the names above.
        [XmlIgnore] ListFirst = Bold, [XmlIgnore] BaseStyleListViewHeader = Bold, [XmlIgnore] ListSecond = Italic, [XmlIgnore] GroupRow = Summation,
        [XmlIgnore] Highlight = Eyecatcher, [XmlIgnore] Special = Eyecatcher, [XmlIgnore] NewRow = Eyecatcher, [XmlIgnore] Background = Eyecatcher, [XmlIgnore] Background1 = Eyecatcher, [XmlIgnore] Background2 = Eyecatcher,
        [XmlIgnore] InfoLabelBlue = Observation, [XmlIgnore] FontGelb = Observation, [XmlIgnore] BorderedOrangePale = Observation, [XmlIgnore] FontGruen = Availability, [XmlIgnore] BorderedGreen = Availability, [XmlIgnore] AlertRed = Error,
    }
}
