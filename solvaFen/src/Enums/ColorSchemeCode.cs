namespace solvaFen.Enums
{
    /// <summary>
    /// Die ColorSchemes der Applikation
    /// </summary>
    public enum ColorSchemeCode
    {
        /// <summary>
        /// Default is first, so it is the enum's zero value.
        /// </summary>
        Default,
        Mention,
        Dark,
        Minimalistic,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Minimal = Minimalistic,
    }
}
