
/*
 * Describes the kolagr table to the shared DDW000 base: a single text key kolrort, a description
 * kolrbez and a mandant key column kolrmankey whose value comes from DDman.nMandantLagerorte.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkolagr : DDW000
    {        

        public DDWkolagr()
        {
            ecDbTabName = "kolagr";
            ecPrimKeyFeldName1 = "kolrort";
            ecManKeyFeldName = "kolrmankey";
            // Must be assigned before eFelder is built, because the kolrmankey definition reads
            // enManKeyWert when the initializer runs; moving this line below would hand that field
            // the earlier value.
            enManKeyWert = ExeStart.DDman.nMandantLagerorte;

            eFelder = new DDtabFelderDef
            {
                {"kolrort", new DDfeldDef("C", 10, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"kolrbez", new DDfeldDef("C", 100, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"kolrmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 0, enManKeyWert, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_LagerOrtVerw;
            fInit();
        }
    }
}
