/*
 * Configures the KOWTERM table for DDW000 with key column awtast, mandant column awmankey valued
 * from nWerkstattTerminarten, three columns and an edit right. No foreign-key pairs are assigned,
 * and fInit runs last.
 */
using dnI18n.Properties;

namespace pelveRel.DDWrite.DDWTab
{
    #region DDWkowterm

    internal sealed class DDWkowterm : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkowterm()
        {
            ecDbTabName = "KOWTERM";

            ecPrimKeyFeldName1 = "awtast";
            ecManKeyFeldName = "awmankey";

            // The awmankey definition below reads this value, so it is set first.
            enManKeyWert = ExeStart.DDman.nWerkstattTerminarten;

            var fellist = new DDtabFelderDef
            {
                { "awtast",      new DDfeldDef("C",  4, 0, 0, 0, "",   false, 1,     -1) },
                { "awmankey",    new DDfeldDef("I",  0, 0, 0, 0, "GG0",false, 2, enManKeyWert) },
                { "awtext",      new DDfeldDef("C", 15, 0, 0, 0, "NE", false, 0,    -1) },
            };

            eFelder = fellist;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ewterm;

            fInit();
        }
    }
    #endregion
}
