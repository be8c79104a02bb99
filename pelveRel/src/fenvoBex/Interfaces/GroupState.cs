namespace fenvoBex.Interfaces
{
    public enum GroupState
    {
        /// <summary>
        /// Explicit values keep the numbers fixed if members are reordered.
        /// </summary>
        Without = 0,
        OnlyWith = 1,
        Everyone = 2,
        // The names dnView's callers write for these values: a group marker, the total, a single row.
        Gruppe = OnlyWith,
        Gesamt = Everyone,
        Single = Without,
        Article = Without,
    }
}
