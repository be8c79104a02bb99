/*
 * Grid actions as values 0 to 15, from Search to Filtering, with alternative names mapped onto
 * them.
 */
namespace solvaFen.Enums
{
    /// <summary>
    /// Specifies all possible DataGrid events, and is used to determine the targeted event in the DataGridRowScreen.
    /// </summary>
    public enum TableEventCode
    {
        /// <summary>
        /// Values are implicit and follow declaration order, so inserting a member above changes
        /// the number of every later member.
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
        /// <summary>
        /// HideColumn is 14. Filtering after it gets 15 and, since it has no XmlIgnore, counts
        /// among the primary names.
        /// </summary>
        HideColumn,
        // The names dnView's callers write for these values; XML keeps the names above.
        Filtering,
        /// <summary>
        /// Several aliases share one value; Freezing and Search are both 0. A handler therefore
        /// sees only the number and cannot tell which name the caller wrote.
        /// </summary>
        [XmlIgnore] ActionFilterColumnContent = Search,
        [XmlIgnore] Freezing = Search,
        [XmlIgnore] ActionFilterColumnContentAdd = ContinueSearch,
        [XmlIgnore] Searching = ContinueSearch,
        [XmlIgnore] ColumnCSVExport = Export,
        [XmlIgnore] Excel = Export,
        [XmlIgnore] ActionColumnSelected = ColumnSelectionChanged,
        [XmlIgnore] Selection = ColumnSelectionChanged,
        [XmlIgnore] ActionFixed = FrozenColumnChanged,
        [XmlIgnore] FreezingResettingFrozenColumnCounter = FrozenColumnChanged,
        [XmlIgnore] ActionWidthDialog = AutoSizeColumn,
        [XmlIgnore] Autosizing = AutoSizeColumn,
        [XmlIgnore] ActionWidthAllColumns = AutoSizeColumns,
        [XmlIgnore] AutosizingAll = AutoSizeColumns,
        [XmlIgnore] ActionTotal = ColumnSum,
        [XmlIgnore] Sum = ColumnSum,
        [XmlIgnore] ActionSort = SortingChanged,
        [XmlIgnore] SortingMode = SortingChanged,
        [XmlIgnore] ActionFilter = ColumnFilterChanged,
        [XmlIgnore] FilteringActiveState = ColumnFilterChanged,
        [XmlIgnore] ShowFilterColumn = ColumnFilterChanged,
        [XmlIgnore] ColumnHide = HideColumn,
        [XmlIgnore] Hiding = HideColumn,
        /// <summary>
        /// Sorting and ColumnHeaderClick resolve to Sorted, 2, and Filter resolves to
        /// SortingCleared, 3. ActionFilter, FilteringActiveState and ShowFilterColumn resolve to
        /// ColumnFilterChanged, 8.
        /// </summary>
        [XmlIgnore] Sorting = Sorted,
        [XmlIgnore] ColumnHeaderClick = Sorted,
        [XmlIgnore] SortingRemoved = SortingCleared,
        [XmlIgnore] Filter = SortingCleared,
        [XmlIgnore] SelectionChanged = SelectionCountChanged,
        [XmlIgnore] Hidden = ColumnVisibilityChanged,
        [XmlIgnore] FilterTyped = Filtering,
    }
}
