namespace pelveRel
{
    /// <summary>
    /// Table names that table definitions use by constant: each is the name of the constant in lower
    /// case without the leading "c".
    /// </summary>
    internal static class cDBDefs
    {
        internal const string cKunden = "kunden";
        internal const string cKundenger = "kundenger";
        internal const string cKoFil = "kofil";
        internal const string cKogark = "kogark";
        internal const string cKoHerst = "koherst";
    }
}
