namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// The names InekrmaeinViewModel gives with nameof: the fields of its lookup (tAelId, tLiefId,
    /// tBelNr) and the order-item columns (lp...) of the returns it lists. Each value is the name.
    /// </summary>
    internal static class BF
    {
        internal const string tAelId = nameof(tAelId);
        internal const string tLiefId = nameof(tLiefId);
        internal const string tBelNr = nameof(tBelNr);
        internal const string lprmanr = nameof(lprmanr);
        internal const string lpbelid = nameof(lpbelid);
        internal const string lpbeltyp = nameof(lpbeltyp);
        internal const string lpbelnr = nameof(lpbelnr);
        internal const string lpkdbeltyp = nameof(lpkdbeltyp);
        internal const string lpkdbelnr = nameof(lpkdbelnr);
    }
}
