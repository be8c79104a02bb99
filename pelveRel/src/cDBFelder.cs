/*
 * Holds column names as constants grouped by prefix (kg, li, ra, tr, tx), so callers name a column
 * once. Each lower-case value is the literal column name the SQL uses.
 */
namespace pelveRel
{
    /// <summary>
    /// Column names that table definitions use by constant: each is the name of the constant in lower
    /// case without the leading "c" (cKgIdnr is kgidnr, as DDTabJoin joins kundenger).
    /// </summary>
    internal static class cDBFelder
    {
        /// <summary>
        /// The article id column that the views' first parameter (Artikel-Id) is named after.
        /// </summary>
        internal const string cArIdnr = "aridnr";
        /// <summary>
        /// The kg columns run through cKgText. A new one keeps the naming rule, so its constant
        /// follows from the column.
        /// </summary>
        internal const string cKgSatzid = "kgsatzid";
        internal const string cKgKdNummer = "kgkdnummer";
        internal const string cKgKdMankey = "kgkdmankey";
        internal const string cKgIdnr = "kgidnr";
        internal const string cKgBelTyp = "kgbeltyp";
        internal const string cKgBelNr = "kgbelnr";
        internal const string cKgBelDatum = "kgbeldatum";
        internal const string cKgSerNr = "kgsernr";
        internal const string cKgHerstNr = "kgherstnr";
        internal const string cKgGarKenn = "kggarkenn";
        internal const string cKgGarMon = "kggarmon";
        internal const string cKgTanssOk = "kgtanssok";
        internal const string cKgTanssId = "kgtanssid";
        internal const string cKgVkPreis = "kgvkpreis";
        internal const string cKgHerstKZ = "kgherstkz";
        internal const string cKgText = "kgtext";
        /// <summary>
        /// The li columns follow the same rule.
        /// </summary>
        internal const string cLiNummer = "linummer";
        internal const string cLiFil = "lifil";
        internal const string cLiManKey = "limankey";
        internal const string cLiKdNummer = "likdnummer";
        /// <summary>
        /// The ra constants start with a lower-case c and a lower-case prefix, yet their values
        /// follow the same rule.
        /// </summary>
        internal const string craNummer = "ranummer";
        internal const string craAnzRat = "raanzrat";
        internal const string craAufSchl = "raaufschl";
        internal const string craEfZins = "raefzins";
        internal const string cTrApreisa = "trapreisa";
        /// <summary>
        /// The tx columns run to the end of the class.
        /// </summary>
        internal const string cTxTitel = "txtitel";
        internal const string cTxTyp = "txtyp";
        internal const string cTxKz = "txkz";
        internal const string cTxElgmon = "txelgmon";
        internal const string cTxElgkenn = "txelgkenn";
    }
}
