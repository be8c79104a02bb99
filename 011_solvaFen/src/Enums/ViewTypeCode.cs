namespace solvaFen.Enums
{
    /// <summary>
    /// The ViewType of the TabItem
    /// </summary>
    public enum ViewTypeCode
    {
        /// <summary>
        /// Table is zero and the default view type.
        /// </summary>
        Table,
        Cards,
        Tree,
        Content
    }
}
