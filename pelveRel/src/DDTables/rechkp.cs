namespace pelveRel.DDTables
{
    /// <summary>
    /// Column names of the table rechkp (the invoice positions) that the reads name in their SQL.
    /// </summary>
    internal static class rechkp
    {
        internal const string bpbelid = nameof(bpbelid);
        internal const string bpbelnr = nameof(bpbelnr);
        internal const string bpbeltyp = nameof(bpbeltyp);
        internal const string bpidnr = nameof(bpidnr);
        internal const string bpmankey = nameof(bpmankey);
        internal const string bpposnr = nameof(bpposnr);
    }
}
