namespace pelveRel.DDTables
{
    /// <summary>
    /// Column names of the table bestkk (the order headers) that the reads name in their SQL.
    /// </summary>
    internal static class bestkk
    {
        internal const string bssammstat = nameof(bssammstat);
    }
}
