namespace solvaFen.Enums
{
    /// <summary>
    /// Beschreibt die WindowSize für die View gewählt wurde.
    /// </summary>
    public enum WindowSizeCode
    {
        /// <summary>
        /// Small is zero, so it is the default, not Default.
        /// </summary>
        Small, Default,
        // The name dnView's callers write for this value; XML keeps the names above.
        [XmlIgnore] Normal = Default,
    }
}
