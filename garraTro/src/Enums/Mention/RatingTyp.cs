namespace garraTro.Enums.Mention
{
    /// <summary>
    /// Voreinstellungvorgabe für Auswertungen 
    /// </summary>
    public enum RatingTyp
    {
        /// <summary>
        /// Umsatzstatistik
        /// </summary>
        Umsatz,
        /// <summary>
        /// Rohertragsstatistik
        /// </summary>
        Rohertrag,
        /// <summary>
        /// Rohertragsstatistik2
        /// </summary>
        Rohertrag2
    }
}
