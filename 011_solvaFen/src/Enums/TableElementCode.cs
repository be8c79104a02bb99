namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt an ob das aufgerufene Event eine Zeile oder Spalte aufruft.
    /// </summary>
    public enum TableElementCode
    {
        /// <summary>
        /// Row is zero and default.
        /// </summary>
        Row, Column,
        [XmlIgnore] TableRow = Row,
    }
}
