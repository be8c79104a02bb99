namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// The columns of a vemand row (a client with its warehouse assignments, as the vemand select
    /// delivers them), which VemandViewModel names with nameof. Each value is the column name;
    /// the table's column lookup ignores case, so xxnManKey and xxnMankey, xxnCount and xxncount
    /// name the same columns.
    /// </summary>
    internal static class VemandModel
    {
        internal const string xxcTitle = nameof(xxcTitle);
        internal const string xxcData = nameof(xxcData);
        internal const string xxnManKey = nameof(xxnManKey);
        internal const string xxnMankey = nameof(xxnMankey);
        internal const string xxcLager = nameof(xxcLager);
        internal const string xxcLagBez = nameof(xxcLagBez);
        internal const string xxnCount = nameof(xxnCount);
        internal const string xxncount = nameof(xxncount);
        internal const string xxcUmlager = nameof(xxcUmlager);
        internal const string xxnumaman = nameof(xxnumaman);
        internal const string xxcumalag = nameof(xxcumalag);
        internal const string xxcFil = nameof(xxcFil);
    }
}
