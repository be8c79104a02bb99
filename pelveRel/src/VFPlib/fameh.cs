using System.Collections.Generic;

namespace VFPlib
{
    /// <summary>
    /// Constants the reads and locks share.
    /// </summary>
    internal static class fameh
    {
        /// <summary>
        /// Passed as the lock's "message when not found" flag.
        /// </summary>
        internal const bool _klNoFoundMeldung = true;

        /// <summary>
        /// Evaluation fields (IaId) whose memo column is named after the field, not after its id
        /// (the ids the older evaluation code listed).
        /// </summary>
        internal static readonly List<int> k_PfadListe = new List<int> { 11030, 11031, 11032, 11033, 11034, 11035, 11036, 11037, 11038, 11039, 11040 };
    }
}
