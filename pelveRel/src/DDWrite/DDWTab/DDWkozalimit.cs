/*
 * Configures the KOZALIMIT table for DDW000, using the active mandant as the mandant key value. It
 * sets five column definitions and an edit right, then calls fInit.
 */
using dnI18n.Properties;

namespace pelveRel.DDWrite.DDWTab
{
    #region DDWkozalimit

    internal sealed class DDWkozalimit : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkozalimit()
        {
            ecDbTabName = "KOZALIMIT";

            ecPrimKeyFeldName1 = "zlzahlkey";
            ecManKeyFeldName = "zlmankey";
            // This takes the active mandant rather than a table-specific value, and the zlmankey
            // definition below reads it.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            var fellist = new DDtabFelderDef
            {
                { "zlzahlkey", new DDfeldDef("C",  3, 0, 0, 0, "NE",  	false, 1,     -1, false, false, false, false, "", false, false, "UPPER") },
                { "zlmankey",  new DDfeldDef("I",  0, 0, 0, 0, "GG0",  false, 2, enManKeyWert) },
                { "zlbez",     new DDfeldDef("C", 60, 0, 0, 0, "NE",  	false, 0,    -1) },
                { "zlzawws",   new DDfeldDef("I",  0, 0, 1, 13, "LIST",	false, 0,    -1) },
                { "zlltage",   new DDfeldDef("I",  0, 0, 0,  0, "GG0",  false, 0,    -1,
                    false, false, false, false, "", false, false, "999") }
            };

            eFelder = fellist;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ZaLimit;

            fInit();
        }
    }
    #endregion
}
