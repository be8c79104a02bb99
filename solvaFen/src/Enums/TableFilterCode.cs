/*
 * Actions on a table filter as values 0 to 5, with alternative names mapped onto them.
 */
namespace solvaFen.Enums
{
    public enum TableFilterCode
    {
        /// <summary>
        /// Clear is 0 through TextChanged at 5. Update, Refresh, RefreshDataRows, Column and
        /// ReadAll all resolve to StateChanged, 3.
        /// </summary>
        Clear, ToggleFieldsVisibility, ActivityChanged, StateChanged, RemoveText, TextChanged,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Update = StateChanged,
        [XmlIgnore] Refresh = StateChanged,
        [XmlIgnore] RefreshDataRows = StateChanged,
        [XmlIgnore] Column = StateChanged,
        [XmlIgnore] UpdatePropertyAether = TextChanged,
        [XmlIgnore] Delete = RemoveText,
        [XmlIgnore] ClearBoth = Clear,
        [XmlIgnore] Show = ToggleFieldsVisibility,
        [XmlIgnore] ShowColumns = ActivityChanged,
        [XmlIgnore] RecordSource = ActivityChanged,
        [XmlIgnore] ReadAll = StateChanged,
    }
}
