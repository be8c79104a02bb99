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
        // The names dnView's callers write for the named column of a row; XML keeps the names above.
        [XmlIgnore] Cell = Column, [XmlIgnore] ContentCell = Column, [XmlIgnore] CellForeground = Column,
    }
}
