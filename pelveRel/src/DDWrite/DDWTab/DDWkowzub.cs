/*
 * Configures the KOWZUB table for DDW000 with key column kowzkey, mandant column kowzmankey valued
 * from nWerkstattZub, four column definitions and an edit right. It assigns no foreign-key pairs
 * and calls fInit once every setting is in place.
 */
using dnI18n.Properties;

namespace pelveRel.DDWrite.DDWTab
{
    #region DDWkowzub

    internal sealed class DDWkowzub : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkowzub()
        {
            ecDbTabName = "KOWZUB";

            ecPrimKeyFeldName1 = "kowzkey";
            ecManKeyFeldName = "kowzmankey";

            // This is assigned before the field list because the kowzmankey definition takes this
            // value.
            enManKeyWert = ExeStart.DDman.nWerkstattZub;

            var fellist = new DDtabFelderDef
            {
             { "kowzkey",     new DDfeldDef("C",  5, 0, 0, 0, "",      false, 1,     -1) },
             { "kowzmankey",  new DDfeldDef("I",  0, 0, 0, 0, "GG0",   false, 2, enManKeyWert) },
             { "kowztext",    new DDfeldDef("C", 50, 0, 0, 0, "NE",    false, 0,    -1) },
             { "kowzart",     new DDfeldDef("I",  0, 0, 0, 3, "LIST",  false, 0,    -1) }
            };

            eFelder = fellist;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_WZub;

            fInit();
        }
    }
    #endregion
}
