
/*
 * Defines the KOPE table for DDW000: an integer key kope, the mandant key kopmankey whose value
 * comes from nPreisEinheiten, and a text column koptext sized 15.
 */
namespace pelveRel.DDWrite.DDWTab
{ 
    internal sealed class DDWkope : DDW000
    {        

        public DDWkope()
        {
            ecDbTabName = "KOPE";
            ecPrimKeyFeldName1 = "kope";
            ecManKeyFeldName = "kopmankey";
            enManKeyWert = ExeStart.DDman.nPreisEinheiten;

            eFelder = new DDtabFelderDef
            {
                {"kope", new DDfeldDef("I", 0, 0, 0,0,"G0", false, 1, -1, false,false,false,false)},
                {"kopmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"koptext", new DDfeldDef("C", 15, 0, 0,0,"NE", false, 0, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_epe;
            fInit();
        }
    }
}
