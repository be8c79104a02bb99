/*
 * Describes the KOME table for the DDW000 base class: its table name, key field names, seven field
 * definitions, one foreign-key pair and an edit setting, with fInit called last after all of them
 * are assigned.
 */
namespace pelveRel.DDWrite.DDWTab
{
    sealed class DDWkome : DDW000
    {
        public DDWkome()
        {
            ecDbTabName = "KOME";
            ecPrimKeyFeldName1 = "komnummer";
            ecManKeyFeldName = "kommankey";
            enManKeyWert = ExeStart.DDman.nMengenEinheiten;
            DDtabFelderDef felder = new DDtabFelderDef();
            felder.Add("komnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1));
            // The last argument reuses enManKeyWert, so the assignment from ExeStart.DDman above
            // must come before this line.
            felder.Add("kommankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert));
            felder.Add("komtext", new DDfeldDef("C", 15, 0, 0, 0, "NE", false, 0, -1));
            felder.Add("komabk", new DDfeldDef("C", 5, 0, 0, 0));
            felder.Add("komdez", new DDfeldDef("I", 0, 0, 0, 3));
            felder.Add("komdru", new DDfeldDef("I", 0, 0, 0, 0));
            felder.Add("komunece", new DDfeldDef("C", 3, 0, 0, 0));
            eFelder = felder;

            DDtabFeldListe fremdkeys = new DDtabFeldListe();
            fremdkeys.Add(new DDtabFeldPaar("kokatar", "kame", "", 0));
            eFremdKeys = fremdkeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_eme;
            fInit();
        }
    }
}
