namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt den Sortiertyp der Table an
    /// </summary>
    public enum TableSortCode
    {
        /// <summary>
        /// Standard is the zero value and so the default sort.
        /// </summary>
        Standard,
        FixedColumn,
        /// <summary>
        /// Sortiert einen Datensatz wieder in die gewünschte Sortierung
        /// </summary>
        LastSorted,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] None = Standard,
        [XmlIgnore] User = Standard,
        [XmlIgnore] Fixed = FixedColumn,
        [XmlIgnore] Last = LastSorted,
        [XmlIgnore] Volatile = LastSorted,
    }
}
