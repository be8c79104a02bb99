namespace solvaFen.Enums
{
    public enum BooleanFilterState
    {
        /// <summary>
        /// Zero is the default, so no statement is the initial state.
        /// </summary>
        NoStatement = 0,
        Yes = 1,
        No = 2,
        Auto = 3,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Undefined = NoStatement,
        [XmlIgnore] Enable = Auto,
        [XmlIgnore] All = NoStatement,
        [XmlIgnore] True = Yes,
        [XmlIgnore] FilterTrue = Yes,
        [XmlIgnore] OnlyEqualsTrue = Yes,
        [XmlIgnore] Negated = No,
    }

}
