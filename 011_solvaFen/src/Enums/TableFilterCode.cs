namespace solvaFen.Enums
{
    public enum TableFilterCode
    {
        /// <summary>
        /// Clear is zero and default.
        /// </summary>
        Clear, ToggleFieldsVisibility, ActivityChanged, StateChanged, RemoveText, TextChanged
    }
}
