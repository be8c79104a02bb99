namespace pelveRel
{
    /// <summary>
    /// Check codes (DDfeldDef.ePruefKz) by what they ask of a field: a value is needed ("NE"), nothing
    /// is checked (""), the number must be above zero and so is needed ("G0"), or it must not be
    /// negative and may stay empty ("GG0").
    /// </summary>
    internal static class PruefID
    {
        internal const string NeedValue = "NE";
        internal const string NoNeed = "";
        internal const string NoNeg = "G0";
        internal const string NoNegNoNeed = "GG0";
    }
}
