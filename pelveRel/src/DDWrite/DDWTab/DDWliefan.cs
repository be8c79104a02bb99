/*
 * Describes the LIEFAN table for DDW000, which has a three-part key and a company key field. The
 * constructor sets the names and copies DDman.nLief into enManKeyWert. It then builds six field
 * definitions and calls fInit.
 */
using priteTor;
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWliefan : DDW000
    {
        public DDWliefan()
        {
            ecDbTabName = "LIEFAN";
            // The composite key is one comma-separated string. The eighth arguments of lanummer,
            // lalfdnr and lamankey are 1, 2 and 3, the same order as in this list.
            ecPrimKeyFeldName1 = "lanummer,lalfdnr,lamankey";
            ecManKeyFeldName = "lamankey";
            // This assignment must stay above the field list, because the lamankey definition
            // below reads enManKeyWert as it is built.
            enManKeyWert = DDman.nLief;
            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("lanummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("lalfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("laakenn", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("laadnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Only this field passes enManKeyWert as the ninth argument; all others pass -1.
            oFelder.Add("lamankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("lanoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            fInit();
        }

    }
}
