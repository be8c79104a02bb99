
/*
 * Defines the koplz table for DDW000 with a two-part text key, pzplz then pzort, and no other
 * columns.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoplz : DDW000
    {        

        public DDWkoplz()
        {
            ecDbTabName = "koplz";
            ecPrimKeyFeldName1 = "pzplz";
            ecPrimKeyFeldName2 = "pzort";

            // No ecManKeyFeldName is assigned here; the key fields are numbered 1 and 2 in the
            // eighth DDfeldDef argument.
            eFelder = new DDtabFelderDef
            {
                {"pzplz", new DDfeldDef("C", 10, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"pzort", new DDfeldDef("C", 40, 0, 0,0,"NE", false, 2, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_eplz;
            fInit();
        }
    }
}
