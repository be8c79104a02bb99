/*
 * Describes the KOWAEH2 table for DDW000. The constructor names the table and makes xsatzid the
 * single key. It registers ten field definitions in a DDtabFelderDef, assigns them to eFelder and
 * calls fInit last.
 */
using priteTor;
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkowaeh2 : DDW000
    {
        public DDWkowaeh2()
        {
            ecDbTabName = "KOWAEH2";
            ecPrimKeyFeldName1 = "xsatzid";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            // No field here passes "NE" as the sixth argument, including koukey2, unlike koukey in
            // KOWAEH.
            oFelder.Add("koukey2", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koudatum2", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Both "N" fields pass 15 and 6 as their second and third arguments; the "N" fields in
            // the other tables use 2 or 3 as the third.
            oFelder.Add("koukurs2", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koueinh2", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koudez2", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koubkey2", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kounotiz2 is a "C" field with length -1 instead of a positive width.
            oFelder.Add("kounotiz2", new DDfeldDef("C", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The key field is added eighth, after most data fields; it is the one entry whose
            // eighth argument is 1.
            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouwsname2", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouwsdat2", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            fInit();
        }

    }
}
