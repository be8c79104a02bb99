/*
 * Describes the PRBELDRUCK table for DDW000. The constructor names the table, sets pdrsatzid as
 * the key and pdrmankey as the company key field, and adds thirteen field definitions. It stores
 * them in eFelder and calls fInit.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprbeldruck : DDW000
    {
        public DDWprbeldruck()
        {
            ecDbTabName = "PRBELDRUCK";
            ecPrimKeyFeldName1 = "pdrsatzid";
            ecManKeyFeldName = "pdrmankey";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("pdrsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pdrtime uses type "D", whereas pedtime in PREDI uses "T".
            oFelder.Add("pdrtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrapp", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrart", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // At width 100, pdrprinter is the widest field here; pdrapp and pdrparam have width
            // 50.
            oFelder.Add("pdrprinter", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pdrdrart and pdrkopie are single-character fields, as are pdrbeltyp and pdrart.
            oFelder.Add("pdrdrart", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrkopie", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrpages", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pdrparam", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            // fInit runs only after eFelder holds the complete list.
            eFelder = oFelder;
            fInit();
        }
    }
}
