
/*
 * Defines the KOROUTE table for DDW000: a text key krokz sized 5 under the active mandant, a
 * description krobez, a text column krolager sized 254 and an integer krofarbe.
 */
namespace pelveRel.DDWrite.DDWTab
{   
    internal sealed class DDWkoroute : DDW000
    {        

        public DDWkoroute()
        {
            ecDbTabName = "KOROUTE";
            ecPrimKeyFeldName1 = "krokz";
            ecManKeyFeldName = "kromankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            eFelder = new DDtabFelderDef
            {
                {"krokz", new DDfeldDef("C", 5, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"kromankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"krobez", new DDfeldDef("C", 50, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"krolager", new DDfeldDef("C", 254, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"krofarbe", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabRoute;
            fInit();
        }
    }
}
