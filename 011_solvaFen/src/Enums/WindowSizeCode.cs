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
        [XmlIgnore] Normal = Default,
    }
}
