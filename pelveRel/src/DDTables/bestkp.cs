namespace pelveRel.DDTables
{
    /// <summary>
    /// Column names of the table bestkp (the order positions) that the reads name in their SQL.
    /// </summary>
    internal static class bestkp
    {
        internal const string bpbelid = nameof(bpbelid);
    }
}
