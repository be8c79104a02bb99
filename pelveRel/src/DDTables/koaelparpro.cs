namespace pelveRel.DDTables
{
    /// <summary>
    /// Column names of the table koaelparpro (the article parameter profiles) that the reads name in their SQL.
    /// </summary>
    internal static class koaelparpro
    {
        internal const string bppidnr = nameof(bppidnr);
        internal const string bppkz = nameof(bppkz);
        internal const string bppmankey = nameof(bppmankey);
    }
}
