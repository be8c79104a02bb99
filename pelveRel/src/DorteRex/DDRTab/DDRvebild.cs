/*
 * Sets up the reader for the vebild table with its DDWvebild writer. It offers two lookups that
 * return all columns of the rows for one number, filtered by bilmankey and a biltyp prefix and
 * sorted by biltyp.
 */
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
#pragma warning disable S101
    internal sealed class DDRvebild : DDR000
#pragma warning restore S101
    {
        public DDRvebild() : base("", "", "")
        {
            // ==== Grunddaten ====
            ecDbTabName = "vebild";
            fInit(new DDWvebild());
        }

        /// <summary>
        /// Selects rows where bilstammnr is the given number, bilmankey equals
        /// ExeStart.DDman.cKunden, and biltyp starts with KD; cTabAlias is passed on to fSelect.
        /// </summary>
        public DDretDataTable fSelectRefRows_KD(int nKdNummer, string cTabAlias = "")
        {
            string Where = "bilstammnr = " + SqlFuncString.CharExp(nKdNummer) + " AND bilmankey = " + ExeStart.DDman.cKunden + " AND biltyp like 'KD%'";
            string SQLString = "SELECT * FROM " + ecDbTabName + " WITH(NOLOCK) WHERE " + Where + " ORDER BY biltyp";
            return fSelect(SQLString, cTabAlias, false);
        }

        /// <summary>
        /// Works like fSelectRefRows_KD, but matches bilmankey against ExeStart.DDman.cBearbeiter
        /// and biltyp values that start with BEA.
        /// </summary>
        public DDretDataTable fSelectRefRows_BEA(int nBeaNummer, string cTabAlias = "")
        {
            string Where = "bilstammnr = " + SqlFuncString.CharExp(nBeaNummer) + " AND bilmankey = " + ExeStart.DDman.cBearbeiter + " AND biltyp like 'BEA%'";
            string SQLString = "SELECT * FROM " + ecDbTabName + " WITH(NOLOCK) WHERE " + Where + " ORDER BY biltyp";
            return fSelect(SQLString, cTabAlias, false);
        }
    }
}
