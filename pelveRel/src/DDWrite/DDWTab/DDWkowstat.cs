/*
 * Configures the KOWSTAT table for DDW000 in the same way: table name, key column awtast, and
 * mandant column awmankey valued from nWerkstattStati. It also sets four column definitions, an
 * edit right and two foreign-key pairs that both name bwstat, and calls fInit after everything is
 * assigned.
 */
using dnI18n.Properties;

namespace pelveRel.DDWrite.DDWTab
{
    #region DDWkowstat

    internal sealed class DDWkowstat : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkowstat()
        {
            ecDbTabName = "KOWSTAT";

            ecPrimKeyFeldName1 = "awtast";
            ecManKeyFeldName = "awmankey";

            // This must come before the field list, because the awmankey entry captures this value
            // when it is built.
            enManKeyWert = ExeStart.DDman.nWerkstattStati;

            var fellist = new DDtabFelderDef
            {
                { "awtast",      new DDfeldDef("C",  4, 0, 0, 0, "",     false, 1,     -1) },
                { "awmankey",    new DDfeldDef("I",  0, 0, 0, 0, "GG0",  false, 2, enManKeyWert) },
                { "awtext",      new DDfeldDef("C", 15, 0, 0, 0, "NE",   false, 0,    -1) },
                { "awfertig",    new DDfeldDef("I",  0, 0, 0, 12, "LIST",false, 0,    -1) }
            };

            eFelder = fellist;

            var felist = new DDtabFeldListe
            {
                new DDtabFeldPaar("rechw", "bwstat"),
                new DDtabFeldPaar("bestw", "bwstat")
            };

            eFremdKeys = felist;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ewstat;

            fInit();
        }
    }
    #endregion
}
