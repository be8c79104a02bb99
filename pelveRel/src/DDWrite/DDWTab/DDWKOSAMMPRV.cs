
/*
 * Defines the KOSAMMPRV table for DDW000 with a five-part key, kswid, kswvart, the text pair
 * kswplzvon and kswplzbis, and kswlandkz, with no further columns and no mandant key.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkosammprv : DDW000
    {        

        public DDWkosammprv()
        {
            ecDbTabName = "KOSAMMPRV";
            ecPrimKeyFeldName1 = "kswid";
            ecPrimKeyFeldName2 = "kswvart";
            ecPrimKeyFeldName3 = "kswplzvon";
            ecPrimKeyFeldName4 = "kswplzbis";
            ecPrimKeyFeldName5 = "kswlandkz";

            // kswid passes kosammpr as its trailing name, the table defined by DDWkosammpr, and
            // kswvart passes kovart.
            eFelder = new DDtabFelderDef
            {
                {"kswid", new DDfeldDef("I", 0, 0, 0,0,"G0", false, 1, -1, false,false,false,false, "kosammpr")},
                {"kswvart", new DDfeldDef("I", 0, 0, 0,0,"", false, 2, -1, false,false,false,false, "kovart")},
                {"kswplzvon", new DDfeldDef("C", 10, 0, 0,0,"", false, 3, -1, false,false,false,false)},
                {"kswplzbis", new DDfeldDef("C", 10, 0, 0,0,"", false, 4, -1, false,false,false,false)},
                {"kswlandkz", new DDfeldDef("C", 3, 0, 0,0,"", false, 5, -1, false,false,false,false,"", true)}
            };

            // Uses the same _vb_SammPr value as DDWkosammpr.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_SammPr;
            fInit();
        }
    }
}
