namespace solvaFen.Enums
{
    /// <summary>
    /// Enum für analytics
    /// </summary>
    public enum ChartTypeCode
    {
        /// <summary>
        /// Zeigt ein StackedBarChart an (Horizontal)
        /// </summary>
        Row,
        /// <summary>
        /// Zeigt ein StackedBarChart an (Vertical)
        /// </summary>
        Column,
        /// <summary>
        ///  Zeigt ein PieChart an
        /// </summary>
        Pie,
        /// <summary>
        /// Zeigt ein DonutChart an
        /// </summary>
        Doughnut,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Line = Doughnut,
    }
}
