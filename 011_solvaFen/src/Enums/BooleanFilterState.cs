namespace solvaFen.Enums
{
    internal enum BooleanFilterState
    {
        /// <summary>
        /// Zero is the default, so no statement is the initial state.
        /// </summary>
        NoStatement = 0,
        Yes = 1,
        No = 2,
        Auto = 3,
    }

}
