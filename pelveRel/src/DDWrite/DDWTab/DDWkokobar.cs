/*
 * Sets up the KOKOBAR table: a 10-character UPPER key koobkat under koobmankey, a text and a
 * non-negative integer koobrfprod. It registers one referring column and turns on cascading before
 * fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Objektbarome mit DefinitionsTabelle KOKOBAR
    /// </summary>
    sealed class DDWkokobar : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokobar()
        {
            ecDbTabName = "KOKOBAR";
            ecPrimKeyFeldName1 = "koobkat";
            ecManKeyFeldName = "koobmankey";
            // The mandant value is nKatArtikel, the same one KOKATDEF uses. The referring column
            // kokatar.kaobkat below is matched under that value too.
            enManKeyWert = ExeStart.DDman.nKatArtikel;

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "koobkat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
                { "koobmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobtext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobrfprod", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999", "", -1, false) },
            };
            eFelder = oFelder;

            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kokatar", "kaobkat", "kamankey", ExeStart.DDman.nKatArtikel),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_earkob;
            // elIsCascade is switched on, as in KOKATKD.
            elIsCascade = true;
            fInit();
        }
    }
}
