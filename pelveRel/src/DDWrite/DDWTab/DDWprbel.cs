/*
 * Describes the PRBEL table for DDW000. The constructor sets the table name, the key prbid and the
 * company key field prbmankey, then registers twelve field definitions. It assigns them to eFelder
 * and finishes with fInit.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprbel : DDW000
    {
        public DDWprbel()
        {
            ecDbTabName = "PRBEL";
            ecPrimKeyFeldName1 = "prbid";
            // enManKeyWert is not set here, so prbmankey passes -1 as its ninth argument like
            // every other field.
            ecManKeyFeldName = "prbmankey";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            // prbid passes 1 as the eighth argument, the marker the other tables also use for
            // their single key field.
            oFelder.Add("prbid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbprotnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // prbbeltyp and prbart have widths 1 and 2; the beltyp fields in PRBELDRUCK and PRBEST
            // also have width 1, while pdrart in PRBELDRUCK has width 1 rather than 2.
            oFelder.Add("prbbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbart", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbform", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prboper", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Here the workstation group uses a "D" date field alongside the "C" 4 time field and
            // the "C" 10 name field.
            oFelder.Add("prbwsdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("prbworkpid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            fInit();
        }

    }
}
