/*
 * Describes the KONTKAT note-category table, keyed by ntkat, with its man-key column ntmankey
 * fixed to ExeStart.DDman.nKatKurzNotizen. Three note tables reference it as foreign keys, and the
 * constructor ends with the edit permission and fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkontkat : DDW000
    {
        /********************************************************************************************
         * Konstruktor
         * *******************************************************************************************/
        public DDWkontkat()
        {
            //Initialisieren
            ecDbTabName = "KONTKAT";
            ecPrimKeyFeldName1 = "ntkat";
            ecManKeyFeldName = "ntmankey";
            enManKeyWert = ExeStart.DDman.nKatKurzNotizen;
            elIsCascade = true;
            #region //Felder 
            DDtabFelderDef oFelder = new DDtabFelderDef();

            oFelder.Add("ntkat", new DDfeldDef("C", 30, 0, 0, 0, "NE", lPrimKey: true));
            oFelder.Add("ntmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", lManKey: true, nManWert: enManKeyWert));

            eFelder = oFelder;
            #endregion //Felder
            #region //Fremdschlüssel
            DDtabFeldListe olFremdKeys = new DDtabFeldListe();

            // kundennt and internt use the same column names and the same man-key value.
            olFremdKeys.Add(new DDtabFeldPaar("kundennt", "knkat", "knmankey", enManKeyWert));
            // liefnt is matched using ExeStart.DDman.nLief as its man-key value, not this table's
            // value.
            olFremdKeys.Add(new DDtabFeldPaar("liefnt", "lnkat", "lnmankey", ExeStart.DDman.nLief));
            olFremdKeys.Add(new DDtabFeldPaar("internt", "knkat", "knmankey", enManKeyWert));
            
            eFremdKeys = olFremdKeys;
            #endregion //Fremdschlüssel
            //Berechtigung lesen
            elBerEdit_Main = ExeStart.DDvbkenn._vb_entkat;
            //fInit ausführen
            fInit();
        }
    }
}
