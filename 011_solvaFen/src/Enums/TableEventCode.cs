namespace solvaFen.Enums
{
    /// <summary>
    /// Specifies all possible DataGrid events, and is used to determine the targeted event in the DataGridRowScreen.
    /// </summary>
    public enum TableEventCode
    {
        /// <summary>
        /// Search is zero and so the default event; the names identify which grid event is being
        /// handled.
        /// </summary>
        Search,
        ContinueSearch,
        Sorted,
        SortingCleared,
        SortingChanged,
        Export,
        ColumnSum,
        ColumnSelectionChanged,
        ColumnFilterChanged,
        ColumnVisibilityChanged,
        SelectionCountChanged,
        FrozenColumnChanged,
        AutoSizeColumn,
        AutoSizeColumns,
        HideColumn
    }
}
