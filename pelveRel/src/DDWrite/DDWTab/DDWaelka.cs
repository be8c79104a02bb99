/*
 * Describes the AELKA table for the DDW000 base class. The constructor sets the table name, a
 * two-column key given as a comma list, and four column definitions, then calls fInit.
 */
using dnI18n;
using garraTro;
using zaldeTra;
using pelveRel;
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaelka : DDW000
    {
        public DDWaelka()
        {
            ecDbTabName = "AELKA";
            ecPrimKeyFeldName1 = "kklfdnr,kkidnr";

            DDtabFelderDef d = new DDtabFelderDef();
            // The eighth argument is 1 here and 2 on kkidnr, which matches their order in
            // ecPrimKeyFeldName1. The two non-key columns leave it at 0.
            d.Add("kklfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("kkidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("kktyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("kkkat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));             
            eFelder = d;       
            fInit();
        }
    }
}
