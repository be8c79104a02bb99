namespace VFPlib
{
    /// <summary>
    /// Named flags that callers pass for the plain true/false of a parameter.
    /// </summary>
    internal static partial class fameh
    {
        /// <summary>
        /// For a lock's "message when not found" parameter: give the message.
        /// </summary>
        internal const bool _klNoFoundMeldung = true;
    }
}
