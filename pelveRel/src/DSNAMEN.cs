namespace pelveRel
{
    /// <summary>
    /// The names of the data sets (projects) a workstation runs, as DDdspath._ds_Projekt holds them.
    /// </summary>
    internal static class DSNAMEN
    {
        internal const string DSMAIN = "DSMAIN";
        internal const string DSFINA = "DSFINA";
        internal const string DSSALES = "DSSALES";
    }
}
