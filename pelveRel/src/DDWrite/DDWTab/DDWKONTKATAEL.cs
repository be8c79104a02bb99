/*
 * Defines the KONTKATAEL table for DDW000: a text key ntkat scoped by the mandant value
 * nKatKurzNotizen, with elIsCascade set and two foreign-key pairs that name other tables using
 * this key.
 */
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    public sealed class DDWkontkatael : DDW000
    {

        public DDWkontkatael()
        {
            ecDbTabName = "KONTKATAEL";
            ecPrimKeyFeldName1 = "ntkat";
            ecManKeyFeldName = "ntmankey";
            enManKeyWert = ExeStart.DDman.nKatKurzNotizen;
            elIsCascade = true;

            eFelder = new DDtabFelderDef
            {
                {"ntkat", new DDfeldDef("C", 30, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"ntmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)}
            };

            // Each entry lists another table, a column in it, that table's mandant column and the
            // mandant value for it; aelnt is matched under nAvk while prlnt uses the active
            // mandant.
            eFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("aelnt","ankat", "anmankey", ExeStart.DDman.nAvk),
                new DDtabFeldPaar("prlnt","pnkat", "pnmankey", ExeStart.DDman.nAktiverMandant)
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_entkatael;
            fInit();
        }
    }
}
