
/*
 * Defines the KORE table for DDW000: a text key kores under the active mandant, a description
 * kobez and a code kokat tied to kokatre, with two foreign-key pairs.
 */
namespace pelveRel.DDWrite.DDWTab
{  
    internal sealed class DDWkore : DDW000
    {        

        public DDWkore()
        {
            ecDbTabName = "KORE";
            ecPrimKeyFeldName1 = "kores";
            ecManKeyFeldName = "komankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            eFelder = new DDtabFelderDef
            {
                {"kores", new DDfeldDef("C", 30, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"komankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"kobez", new DDfeldDef("C", 60, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"kokat", new DDfeldDef("C", 10, 0, 0,0,"NE", false, 0, -1, false,false,false,false, "kokatre")},
            };
            
            // Both pairs point into mitarbre, through mrres and mrcardtyp, with an empty mandant
            // column and mandant value 0, unlike the mandant-scoped pairs in DDWkoorg.
            eFremdKeys =  new DDtabFeldListe
            {
                new DDtabFeldPaar("mitarbre","mrres", "", 0),
                new DDtabFeldPaar("mitarbre","mrcardtyp", "", 0)
            };


            elBerEdit_Main = ExeStart.DDvbkenn._vb_beRessourc;
            fInit();
        }
    }
}
