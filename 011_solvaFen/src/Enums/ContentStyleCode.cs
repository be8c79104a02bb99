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
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] NotOK = Error,
        [XmlIgnore] TextSecondary = Italic,
        [XmlIgnore] CellUntouchable = Total,
        [XmlIgnore] CellOpenLook = Summation,
    }
}
