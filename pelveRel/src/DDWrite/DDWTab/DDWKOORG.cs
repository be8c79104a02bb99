
/*
 * Defines the koorg table for DDW000: one text key koorg under the mandant value
 * nMerkOrganisation, with elIsCascade set and two foreign-key pairs.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoorg : DDW000
    {        

        public DDWkoorg()
        {
            ecDbTabName = "koorg";
            ecPrimKeyFeldName1 = "koorg";
            ecManKeyFeldName = "komankey";
            enManKeyWert = ExeStart.DDman.nMerkOrganisation;
            elIsCascade = true;

            eFelder = new DDtabFelderDef
            {
                {"koorg", new DDfeldDef("C", 40, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"komankey", new DDfeldDef("I", 0, 0, 0,0,"", false, 2, enManKeyWert, false,false,false,false)}
            };

            // Both kunden and inter reference this key through their kdorg column, with kdmankey
            // as mandant column and nKunden as the mandant value, so a change to one pair usually
            // applies to the other.
            eFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kunden", "kdorg", "kdmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("inter", "kdorg", "kdmankey", ExeStart.DDman.nKunden)
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_emmorg;
            fInit();
        }

    }
}
