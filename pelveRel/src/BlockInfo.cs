/*
 * Carries one blocked/blocking session pair from the server process list, plus the lock outcome
 * code that bSqlLock stores.
 */
namespace pelveRel
{
    internal class BlockInfo
    {
        internal int nSperreReturn { get; set; } = 0;
        internal string cLoginame { get; set; } = "";       // SqlLock
        internal string cHostname { get; set; } = "";       // SqlLock
        internal int nBlockierterSpid { get; set; } = 0;    // SqlLock
        internal int nBlockiererSpid { get; set; } = 0;     // SqlLock
    }
}
