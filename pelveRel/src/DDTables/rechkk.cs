namespace pelveRel.DDTables
{
    /// <summary>
    /// Column names of the table rechkk (the invoice headers) that the reads name in their SQL.
    /// </summary>
    internal static class rechkk
    {
        internal const string bsbeltyp = nameof(bsbeltyp);
        internal const string bsbestdat = nameof(bsbestdat);
        internal const string bsbestnr = nameof(bsbestnr);
        internal const string bsfaellig = nameof(bsfaellig);
        internal const string bskundennr = nameof(bskundennr);
        internal const string bsmankey = nameof(bsmankey);
        internal const string bsoffen = nameof(bsoffen);
        internal const string bsopk = nameof(bsopk);
        internal const string bsstbear = nameof(bsstbear);
        internal const string bstext = nameof(bstext);
        internal const string bszb = nameof(bszb);
    }
}
