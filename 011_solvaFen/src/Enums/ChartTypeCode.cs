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
    }
}
