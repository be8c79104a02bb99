/*
 * Describes the PRBEST table for DDW000. The constructor sets the table name, the key besatzid and
 * the company key field bemankey, registers twenty-two field definitions, assigns them to eFelder
 * and then calls fInit. A blank line splits the fields into two groups: the key and workstation
 * fields, then the "C", "I" and "N" columns that follow.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprbest : DDW000
    {
        public DDWprbest()
        {
            ecDbTabName = "PRBEST";
            ecPrimKeyFeldName1 = "besatzid";
            // As in PRBEL, enManKeyWert is not assigned, and bemankey passes -1 as its ninth
            // argument.
            ecManKeyFeldName = "bemankey";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("besatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bemankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bekey", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bewsdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bewszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bewsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            // bebeltyp, bebelnr, beform, beprotnr and beoper have the same types and widths as
            // prbbeltyp, prbbelnr, prbform, prbprotnr and prboper in PRBEL.
            oFelder.Add("bebeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bebelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The "N" fields come in pairs: bevormenge and bemenge pass 3 as the third argument,
            // and bevorwert and bewert pass 2; beekpreis also passes 2.
            oFelder.Add("bevormenge", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bemenge", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bevorwert", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bewert", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bebem is a "C" field with length -1, the same form as kounotiz2 in KOWAEH2.
            oFelder.Add("bebem", new DDfeldDef("C", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beminbest", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("belager", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beform", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beprotnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beoper", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bembkey has width 3, like bekey.
            oFelder.Add("bembkey", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("beekpreis", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bestammnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            // fInit comes last, after eFelder holds all twenty-two definitions.
            fInit();
        }
    }
}
