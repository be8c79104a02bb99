namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt den Typ der Cardvorlage an
    /// </summary>
    public enum CardContentTypeCode
    {
        /// <summary>
        /// Zero means no card content.
        /// </summary>
        None = 0,
        Caption = 1,
        Subtitle = 2,
        Description = 3,
        Description2 = 4,
        Image = 5
    }
}
